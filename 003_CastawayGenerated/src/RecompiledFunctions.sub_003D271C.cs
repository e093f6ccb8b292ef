/*
 * Decodes a header and a run of fixed-size records from a packed bit stream into the structure
 * addressed by register 4, then hands that structure to sub_003D32D8. Bits are numbered from the
 * least significant bit of each 32-bit word upward: position p lives in word p >> 5 at bit p & 31.
 * The word base is found by reading the pointer stored in the structure's first word and then the
 * first word of the block it points to. Registers stand in for the emulated CPU (register 0
 * supplying zero, 29 the stack pointer, 31 the return address), and every value passes through
 * CpuContext and Ps2Memory.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs are register 4 (destination structure), register 5 (pointer stored at its offset 0)
    /// and register 11 (starting bit position). Destination offsets written: 0, 4, 20, 24, 28, 30,
    /// 31, 32, 36, 100..108 and 112..120.
    /// </summary>
    public static unsafe void sub_003D271C(CpuContext* ctx, byte* ram)
    {
        // The constant equals the hexadecimal address in the method name. When CheckEntry returns
        // true the body is skipped before the stack or any register changes.
        if (RuntimeDispatcher.CheckEntry(4007708u, ctx, ram)) return;
        // The 32-byte frame holds the 128-bit register 16 at offset 16 and register 31 at offset
        // 0. Register 16 has to be saved because the record loop reuses it as the constant 32.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 7 becomes the running bit position, starting at the caller's value in register
        // 11.
        ctx->SetU64(7, ctx->GetU64(11) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
        // Registers 8 and 2 get the word indices of the first and last bits of a 20-bit field. If
        // they differ, the field straddles two words.
        ctx->SetS32(2, ctx->GetS32(7) + 19);
        ctx->SetS32(8, ctx->GetS32(7) >> 5);
        ctx->SetU64(10, ctx->GetU64(7) & 31u);
        ctx->SetS32(3, ctx->GetS32(7) + 20);
        ctx->SetS32(2, (int)((uint)ctx->GetS32(2) >> 5));
        // The comparison is made before the store below, because that store goes through register
        // 9 and leaves registers 2 and 8 unchanged.
        bool control = (ctx->GetU64(8) != ctx->GetU64(2));
        // Later reads fetch this pointer back from offset 0 and dereference it again to get the
        // word base each time.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(5));
        if (!control)
        {
            // One-word case. Shift the word right by the bit offset and keep 20 bits. Example:
            // position 40 gives word 1, shift 8, giving (word1 >> 8) & 0xFFFFF.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(3, (int)ctx->GetU32(8) << 2);
            // 983040 OR 65535 gives 0xFFFFF, a mask of the low 20 bits.
            ctx->SetS32(4, 983040);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetU64(4, ctx->GetU64(4) | 65535u);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) >> ((int)ctx->GetU32(10) & 31)));
            ctx->SetU64(3, ctx->GetU64(2) & ctx->GetU64(4));
        }
        else
        {
            // Two-word case. The low bits come from the top of the first word, and the high bits
            // are the low ((p+20) & 31) bits of the next word, shifted left by 32 - (p & 31).
            // Example: position 20 takes 12 bits from word 0 and 8 bits from word 1.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
            ctx->SetU64(3, ctx->GetU64(3) & 31u);
            ctx->SetS32(2, 1);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
            ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31));
            ctx->SetS32(5, (int)ctx->GetU32(8) << 2);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // Zero minus the offset, masked to five bits by the shift, equals 32 - offset. The
            // offset is nonzero here, so the result stays in the range 1..31.
            ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(10));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31));
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)ctx->GetU32(10) & 31)));
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
        }
        // The 20-bit value lands at offset 24 and is later used as the record count. Next comes a
        // 5-bit field at start+20, with its last bit at start+24.
        ctx->SetS32(2, ctx->GetS32(11) + 24);
        ctx->SetS32(7, ctx->GetS32(11) + 20);
        ctx->SetS32(4, (int)((uint)ctx->GetS32(2) >> 5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 24, ctx->GetU32(3));
        ctx->SetU64(8, ctx->GetU64(7) & 31u);
        ctx->SetS32(5, ctx->GetS32(7) >> 5);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
        bool control_1 = (ctx->GetU64(5) != ctx->GetU64(4));
        ctx->SetS32(3, ctx->GetS32(11) + 25);
        if (!control_1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)ctx->GetU32(8) & 31)));
            // Only the one-word path needs the & 31, because the two-word path assembles exactly
            // five bits.
            ctx->SetU64(2, ctx->GetU64(4) & 31u);
        }
        else
        {
            // Same straddling merge as above, with a 5-bit width and the mask (start+25) & 31.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(3, ctx->GetU64(3) & 31u);
            ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(2, 1);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
            ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31));
            ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(8));
            ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31));
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)ctx->GetU32(8) & 31)));
            ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
        }
        ctx->SetS32(7, ctx->GetS32(7) + 5);
        // The first 5-bit field is stored as a byte at offset 30. The position advances to
        // start+25 for the second 5-bit field.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(9) + 30, (byte)ctx->GetU32(2));
        ctx->SetS32(2, ctx->GetS32(7) + 4);
        ctx->SetU64(8, ctx->GetU64(7) & 31u);
        ctx->SetS32(4, (int)((uint)ctx->GetS32(2) >> 5));
        ctx->SetS32(3, ctx->GetS32(7) + 5);
        ctx->SetS32(5, ctx->GetS32(7) >> 5);
        bool flag = (ctx->GetU64(5) != ctx->GetU64(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
        if (!flag)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)ctx->GetU32(8) & 31)));
            ctx->SetU64(3, ctx->GetU64(4) & 31u);
        }
        else
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(3, ctx->GetU64(3) & 31u);
            ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(2, 1);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
            ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31));
            ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(8));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31));
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)ctx->GetU32(8) & 31)));
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
        }
        // The second field is stored at offset 32. It is also sign-extended from its low byte so
        // it can be tested for zero.
        ctx->SetS32(2, (int)ctx->GetU32(3) << 24);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(9) + 32, (byte)ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 24);
        // The position advances to start+30 whichever branch runs.
        bool control_2 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(7) + 5);
        if (!control_2)
        {
            // For a nonzero field n, offset 36 receives 1.0f / (2^(n-1) - 1). For example, n = 8
            // gives 1/127. A zero field stores the integer 0, whose bit pattern is 0.0f.
            ctx->SetS32(3, ctx->GetS32(2) + -1);
            // 1065353216 is the IEEE-754 single-precision bit pattern of 1.0.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, 1);
            ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 36, ctx->GetFpuBits(0));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 36, ctx->GetU32(0));
        }
        // Third 5-bit field, at start+30. Register 10 keeps start+35, the position after it, for
        // the mask and for the float loop.
        ctx->SetS32(2, ctx->GetS32(7) + 4);
        ctx->SetS32(10, ctx->GetS32(7) + 5);
        ctx->SetS32(4, (int)((uint)ctx->GetS32(2) >> 5));
        ctx->SetU64(8, ctx->GetU64(7) & 31u);
        ctx->SetS32(3, ctx->GetS32(7) >> 5);
        bool flag_1 = (ctx->GetU64(3) != ctx->GetU64(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
        if (!flag_1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)ctx->GetU32(8) & 31)));
            ctx->SetU64(3, ctx->GetU64(4) & 31u);
        }
        else
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(5, (int)ctx->GetU32(3) << 2);
            ctx->SetU64(3, ctx->GetU64(10) & 31u);
            ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(2, 1);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
            ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31));
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(8));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31));
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)ctx->GetU32(8) & 31)));
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
        }
        ctx->SetS32(2, (int)ctx->GetU32(3) << 24);
        // A field value of zero is replaced by 32 at offset 31. This gives this width the range
        // 1..32.
        bool control_3 = (ctx->GetU64(2) != ctx->GetU64(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(9) + 31, (byte)ctx->GetU32(3));
        if (!control_3)
        {
            ctx->SetS32(2, 32);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(9) + 31, (byte)ctx->GetU32(2));
        }
        // The width is read back sign-extended. Its value here is 1..32.
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(9) + 31));
        ctx->SetS32(2, 32);
        bool control_4 = (ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(7, ctx->GetU64(10) + ctx->GetU64(0));
        // Every width other than 32 takes the division path. A width of exactly 32 leaves the
        // scale in F[1] at 1.0.
        if (!control_4)
        {
            // Example: width 16 gives F[1] = 1/65535. Width 32 needs the other branch because the
            // shift count is masked to 0, so 1 << 32 would give 1 and the divisor would be 0.
            ctx->SetS32(2, 1);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
        }
        else
        {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
        }
        // Loop set-up: register 13 counts passes from 0, register 15 holds 1 for building masks,
        // and register 14 holds 32. Registers 11 and 12 point at structure offsets 100 and 112.
        ctx->SetU64(13, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(15, 1);
        ctx->SetS32(14, 32);
        ctx->SetS32(12, ctx->GetS32(9) + 112);
        ctx->SetS32(11, ctx->GetS32(9) + 100);
        bool control_5;
        do
        {
            // Each pass reads two 32-bit values at consecutive bit positions. The one-word path is
            // taken only when the position is word-aligned, since only then do bit p and bit p+31
            // share a word.
            ctx->SetS32(2, ctx->GetS32(7) + 31);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) >> 5));
            ctx->SetU64(8, ctx->GetU64(7) & 31u);
            ctx->SetS32(6, ctx->GetS32(7) >> 5);
            bool flag_2 = (ctx->GetU64(6) != ctx->GetU64(2));
            ctx->SetS32(5, ctx->GetS32(7) + 32);
            if (!flag_2)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                // (p+32) & 31 equals p & 31, so the mask keeps as many low bits of the next word
                // as the first word's offset.
                ctx->SetU64(5, ctx->GetU64(5) & 31u);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(5, (int)ctx->GetU32(15) << ((int)ctx->GetU32(5) & 31));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(2, ctx->GetS32(14) - ctx->GetS32(8));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(2) & 31));
                ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)ctx->GetU32(8) & 31)));
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
            }
            // The raw 32 bits are treated as a float and multiplied by the scale from the width
            // field. The product goes to offset 100 + 4*i.
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->SetS32(7, ctx->GetS32(7) + 32);
            ctx->SetS32(2, ctx->GetS32(7) + 31);
            ctx->SetU64(8, ctx->GetU64(7) & 31u);
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->SetS32(5, ctx->GetS32(7) + 32);
            ctx->SetS32(6, ctx->GetS32(7) >> 5);
            // Register 10 captures the current slot at 112 + 4*i before register 12 advances. The
            // second value is stored there unscaled.
            ctx->SetU64(10, ctx->GetU64(12) + ctx->GetU64(0));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) >> 5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11), ctx->GetFpuBits(0));
            bool flag_3 = (ctx->GetU64(6) != ctx->GetU64(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
            if (!flag_3)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                ctx->SetU64(5, ctx->GetU64(5) & 31u);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(5, (int)ctx->GetU32(15) << ((int)ctx->GetU32(5) & 31));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(2, ctx->GetS32(14) - ctx->GetS32(8));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(2) & 31));
                ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)ctx->GetU32(8) & 31)));
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
            }
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->SetS32(13, ctx->GetS32(13) + 1);
            ctx->SetS32(7, ctx->GetS32(7) + 32);
            ctx->SetS32(12, ctx->GetS32(12) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetFpuBits(0));
            // Three passes (counter 0, 1, 2) fill offsets 100..108 and 112..120. Together they
            // consume 192 bits, leaving the position at start + 227.
            ctx->SetU64(2, ctx->GetS64(13) < 3 ? 1u : 0u);
            control_5 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(11, ctx->GetS32(11) + 4);
        }
        while (control_5);
        // Record stride in bits = field(30) + field(32) + 3*width + 1. Example: 10, 8 and width 16
        // give 10 + 8 + 48 + 1 = 67.
        ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(9) + 31));
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(9) + 30));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(9) + 32));
        ctx->SetS32(4, (int)ctx->GetU32(5) << 1);
        ctx->SetS32(6, (int)ctx->GetU32(2) << 24);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
        ctx->SetS32(2, ctx->GetS32(6) >> 24);
        ctx->SetS32(3, ctx->GetS32(3) >> 24);
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // The bit position where the records begin (start + 227) is saved at offset 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4, ctx->GetU32(7));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 24));
        // The stride is stored as 16 bits. It is reloaded into register 14 sign-extended from that
        // halfword.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(9) + 28, (ushort)ctx->GetU32(2));
        // The count is a 20-bit field, so it is never negative. A count of zero skips the loop.
        // Offset 20 is cleared first either way, so it stays 0 in that case.
        bool flag_4 = (ctx->GetS64(3) <= 0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 20, ctx->GetU32(0));
        if (!flag_4)
        {
            // Register 15 is the width w of the field at the start of each record. Register 25 is
            // 1 << w. Register 8 is the record's first bit, register 12 its last bit, and register
            // 10 one past it. All three advance by the stride on every pass.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
            ctx->SetS32(15, ctx->GetS32(6) >> 24);
            ctx->SetS32(14, ctx->GetS32(2) >> 16);
            ctx->SetS32(24, 1);
            ctx->SetS32(2, ctx->GetS32(15) + -1);
            ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
            ctx->SetS32(25, (int)ctx->GetU32(24) << ((int)ctx->GetU32(15) & 31));
            ctx->SetS32(12, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(11, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(16, 32);
            ctx->SetS32(10, ctx->GetS32(7) + ctx->GetS32(15));
            bool control_6;
            do
            {
                // A width of zero reads nothing and yields the value 0.
                bool flag_5 = (ctx->GetU64(15) == ctx->GetU64(0));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(12) >> 5));
                if (!flag_5)
                {
                    ctx->SetS32(6, ctx->GetS32(8) >> 5);
                    bool flag_6 = (ctx->GetU64(6) != ctx->GetU64(2));
                    ctx->SetU64(7, ctx->GetU64(8) & 31u);
                    if (!flag_6)
                    {
                        ctx->SetS32(5, ctx->GetS32(25) + -1);
                        // The mask (1 << w) - 1 is zero only when w & 31 is zero. In that case the
                        // whole word at that index is used, without a shift.
                        if (ctx->GetU64(5) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13)));
                            ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13)));
                            ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)ctx->GetU32(7) & 31)));
                            ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(5));
                        }
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                    else
                    {
                        // The field straddles two words and is merged the same way as the header
                        // fields, with register 24 = 1 building the mask for the next word.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13)));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                        ctx->SetU64(3, ctx->GetU64(10) & 31u);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(4));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, (int)ctx->GetU32(24) << ((int)ctx->GetU32(3) & 31));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
                        ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(7));
                        ctx->SetS32(4, (int)ctx->GetU32(4) << ((int)ctx->GetU32(2) & 31));
                        ctx->SetS32(5, (int)((uint)ctx->GetS32(5) >> ((int)ctx->GetU32(7) & 31)));
                        ctx->SetU64(3, ctx->GetU64(4) | ctx->GetU64(5));
                    }
                }
                else
                {
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Offset 20 accumulates value + 1 for every record through memory on each pass.
                // Example: record values 3, 0 and 5 leave 4 + 1 + 6 = 11.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 20));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetS32(12, ctx->GetS32(12) + ctx->GetS32(14));
                ctx->SetS32(10, ctx->GetS32(10) + ctx->GetS32(14));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(14));
                ctx->SetS32(11, ctx->GetS32(11) + -1);
                // Register 11 counts down from the record count. The test is not-equal, so the
                // loop runs exactly count times.
                control_6 = (ctx->GetU64(11) != ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 20, ctx->GetU32(2));
            }
            while (control_6);
        }
        // Register 31 is given a fixed value for the duration of the call. The caller's return
        // address stays in the frame until it is reloaded below.
        ctx->SetU64(31, 4008992u);
        // The callee receives the same structure in register 4.
        ctx->SetU64(4, ctx->GetU64(9) + ctx->GetU64(0));
        sub_003D32D8(ctx, ram);
        // Register 16 (clobbered in the record loop) and register 31 are restored from the frame
        // before the stack pointer is returned to its entry value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // Control goes back through the dispatcher using the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
