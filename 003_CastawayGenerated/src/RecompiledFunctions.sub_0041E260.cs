/*
 * Scales four floats read through register 7 by 128 and clamps them to the range 0 to 255 in the
 * stack frame. It derives a maximum value from a mode word and sets F12 to that maximum minus the
 * integer part of F12 times it. Depending on fields of the object in register 4, it calls helper
 * routines. It then writes batches of at most 12 items into a buffer whose write pointer is kept
 * at offset 1572 of that object, and when space runs out it calls sub_0041D198 and resets the
 * buffer. Each batch is a header quadword, a settings quadword, a quadword of the clamped values,
 * the copied item data and a trailing quadword.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs arrive in registers: 4 holds the object whose words at 512, 1520, 1568 and 1572 are
    /// used, 5 holds the item count, 6 holds the source address (64 bytes per item), 7 points to
    /// four floats, and F12 holds a float.
    /// </summary>
    public static unsafe void sub_0041E260(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the method returns at once and
        // leaves the stack and registers untouched.
        if (RuntimeDispatcher.CheckEntry(0x41E260u, ctx, ram)) return;
        // The 192-byte frame holds the scaled floats at offsets 0 to 28, the return address at 32
        // and the saved vector registers from 48 to 176.
        ctx->SetS32(29, ctx->GetS32(29) + (-192));
        // 0x43000000 is the single-precision bit pattern of 128.0, the factor applied to the four
        // input floats.
        ctx->SetS32(1, 0x43000000);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
        // Register 2 starts at the stack pointer and walks the clamp loop. Registers 16, 18 and 17
        // keep copies of the arguments in 4, 5 and 6, so the values survive the calls made later.
        ctx->SetU64(2, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(30));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
        // Registers 4 and 30 receive upper-half base addresses. The mode word is read relative to
        // register 4, and the trailing quadword's source word is read relative to register 30.
        ctx->SetS32(4, 0x00590000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
        ctx->SetS32(30, 0x004A0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
        // The counter starts at 3 and is tested after each decrement, so the loop makes four
        // passes.
        ctx->SetS32(3, 3);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // 0x437F0000 is 255.0, the upper clamp bound held in F5.
        ctx->SetS32(1, 0x437F0000);
        ctx->SetFpuBits(5, ctx->GetU32(1));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        // Each scaled value is stored at offsets 0 to 12, which the loop clamps, and again at
        // offsets 16 to 28.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetFpuBits(4));
        // Register 0 reads as zero, so F3 becomes 0.0, the lower bound for the comparison.
        ctx->SetFpuBits(3, ctx->GetU32(0));
        bool moreComponents;
        do
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetFpuBits(2, ctx->GetU32(0));
            // A value is kept only if 0.0 <= value, and then it is capped at 255. For example,
            // inputs 1.5, 3.0 and -0.2 scale to 192, 384 and -25.6 and are stored as 192, 255 and
            // 0.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[1]);
            var belowZero = !ctx->Cop1Condition;
            ctx->SetS32(3, ctx->GetS32(3) + (-1));
            if (!belowZero)
            {
                ctx->F[2] = Ps2Float.Min(ctx->F[1], ctx->F[5]);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(2));
            // The counter goes 2, 1, 0, -1, so the loop exits after the fourth word, at offset 12.
            moreComponents = ctx->GetS64(3) >= 0L;
            ctx->SetS32(2, ctx->GetS32(2) + 4);
        } while (moreComponents);
        // The mode word at base+20432+888 is mapped as follows: 0, 1 and -1 give case 0, 2 gives
        // case 1, and any other value gives case 2. Register 2 temporarily holds the compared
        // constants 1, -1 and 2.
        ctx->SetS32(2, ctx->GetS32(4) + 20432);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 888));
        var depthRange = 0;
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            var positive = ctx->GetS64(3) > 0L;
            ctx->SetS32(2, 1);
            if (!positive)
            {
                ctx->SetS32(2, -1);
                depthRange = ctx->GetU64(3) == ctx->GetU64(2) ? 0 : 2;
            }
            else
            {
                var isOne = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 2);
                if (!isOne)
                {
                    depthRange = ctx->GetU64(3) == ctx->GetU64(2) ? 1 : 2;
                }
            }
        }
        // Case 0 builds 0x477FFF00, which is 65535.0. Case 1 builds 0x4B7FFFFF, which is
        // 16777215.0. Any other case loads 1.0. The result goes into F1.
        if (depthRange == 0)
        {
            ctx->SetS32(1, 0x477F0000);
            ctx->SetU64(1, ctx->GetU64(1) | 0xFF00UL);
            ctx->SetFpuBits(1, ctx->GetU32(1));
        }
        else if (depthRange == 1)
        {
            ctx->SetS32(1, 0x4B7F0000);
            ctx->SetU64(1, ctx->GetU64(1) | 0xFFFFUL);
            ctx->SetFpuBits(1, ctx->GetU32(1));
        }
        else
        {
            ctx->SetS32(1, 0x3F800000);
            ctx->SetFpuBits(1, ctx->GetU32(1));
        }
        // The same mode word is classified again, and this time the matching value is placed in F0
        // to serve as the multiplier for F12.
        ctx->SetS32(2, ctx->GetS32(4) + 20432);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 888));
        var scaleRange = 0;
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            var positive = ctx->GetS64(3) > 0L;
            ctx->SetS32(2, 1);
            if (!positive)
            {
                ctx->SetS32(2, -1);
                scaleRange = ctx->GetU64(3) == ctx->GetU64(2) ? 0 : 2;
            }
            else
            {
                var isOne = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 2);
                if (!isOne)
                {
                    scaleRange = ctx->GetU64(3) == ctx->GetU64(2) ? 1 : 2;
                }
            }
        }
        if (scaleRange == 0)
        {
            ctx->SetS32(1, 0x477F0000);
            ctx->SetU64(1, ctx->GetU64(1) | 0xFF00UL);
            ctx->SetFpuBits(0, ctx->GetU32(1));
        }
        else if (scaleRange == 1)
        {
            ctx->SetS32(1, 0x4B7F0000);
            ctx->SetU64(1, ctx->GetU64(1) | 0xFFFFUL);
            ctx->SetFpuBits(0, ctx->GetU32(1));
        }
        else
        {
            ctx->SetS32(1, 0x3F800000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
        }
        // F12 becomes max minus the integer form of F12 times max. For example, in case 0, F12 =
        // 1.0 gives 65535 - 65535 = 0, and F12 = 0.0 gives 65535.
        ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(2));
        ctx->SetFpuBits(12, ctx->GetU32(2));
        ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
        // Before each call, register 31 gets a return address, the same register the epilogue
        // passes to OnReturn.
        ctx->SetU64(31, 0x41E434ul);
        ctx->F[12] = Ps2Float.Sub(ctx->F[1], ctx->F[12]);
        sub_003582F0(ctx, ram);
        // The result of sub_003582F0 in register 2, shifted left by 4, is kept in register 23 and
        // written at offset 8 of every settings quadword.
        ctx->SetS32(23, (int)ctx->GetU32(2) << 4);
        // If bit 0x20 of the word at offset 512 is set, sub_00420158 is called with the object and
        // 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512));
        ctx->SetU64(2, ctx->GetU64(2) & 0x20UL);
        var flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!flagClear)
        {
            ctx->SetU64(31, 0x41E450ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00420158(ctx, ram);
        }
        // The word at offset 512 is read again after the possible call. If it is nonzero,
        // sub_0041FEE8 is called with the object before offset 1520 is read.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520));
        }
        else
        {
            ctx->SetU64(31, 0x41E464ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0041FEE8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520));
        }
        // XOR with 3 yields zero only when the word at 1520 already equals 3. Otherwise
        // sub_004347B8 is called with the object and 3.
        ctx->SetU64(2, ctx->GetU64(2) ^ 3ul);
        var alreadyThree = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!alreadyThree)
        {
            ctx->SetU64(31, 0x41E47Cul);
            ctx->SetS32(5, 3);
            sub_004347B8(ctx, ram);
        }
        // Register 20 is the source cursor. Registers 22 and 21 hold constants: the buffer reset
        // address and the tag ORed into header words.
        ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(22, 0x70000000);
        ctx->SetS32(21, 0x10000000);
        bool moreRemaining;
        do
        {
            // The batch size in register 19 is min(remaining, 12). A count of 30 runs as 12, 12
            // and 6. A count of 0 makes one pass with an empty batch that writes only the header,
            // settings, value and trailing quadwords.
            ctx->SetU64(3, (uint)(ctx->GetS64(18) < 13L ? 1 : 0));
            ctx->SetS32(19, 12);
            if (ctx->GetU64(3) != 0UL)
            {
                ctx->SetU64(19, ctx->GetU64(18));
            }
            // Bytes used (pointer at 1572 minus base at 1568) plus (batch*4+4)*16 must stay below
            // 16337 to write in place. A batch of 12 needs 832 bytes.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
            ctx->SetS32(17, (int)ctx->GetU32(19) << 2);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1568));
            ctx->SetS32(3, ctx->GetS32(17) + 4);
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetU64(2, (uint)(ctx->GetS64(2) < 16337L ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
            }
            else
            {
                // When the batch does not fit, sub_0041D198 runs, and then both the base and the
                // pointer are reset to 0x70000000, offset 1576 is set to 0x3FF0 and offset 1580 is
                // set to 1.
                ctx->SetU64(31, 0x41E4C4ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0041D198(ctx, ram);
                ctx->SetS32(2, 1);
                ctx->SetS32(3, 0x3FF0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1580, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1576, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572, ctx->GetU32(22));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1568, ctx->GetU32(22));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
            }
            // The header word is (batch*4+2) ORed with 0x10000000. That count covers the settings
            // quadword, the value quadword and batch*4 data quadwords.
            ctx->SetS32(4, ctx->GetS32(17) + 2);
            ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(21));
            ctx->SetS32(3, 0x6C000000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            // The header's word at +12 becomes (batch*4+2) << 16 ORed with 0x6C008000.
            ctx->SetS32(6, (int)ctx->GetU32(4) << 16);
            ctx->SetU64(3, ctx->GetU64(3) | 0x8000UL);
            ctx->SetS32(4, (int)ctx->GetU32(4) << 4);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
            ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(3));
            ctx->SetU64(5, ctx->GetU64(0) | 0x8010UL);
            ctx->SetS32(7, 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
            ctx->SetS32(11, ctx->GetS32(18) - ctx->GetS32(19));
            ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(6));
            // The stored pointer moves past the header and count*16 bytes right away. Register 3
            // keeps the old pointer, register 2 points at the settings quadword and register 6
            // points at the data area at +48.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
            ctx->SetS32(2, ctx->GetS32(3) + 16);
            ctx->SetS32(6, ctx->GetS32(3) + 48);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572, ctx->GetU32(4));
            // The settings quadword holds the batch size, 0x8010, the shifted value from register
            // 23 and 16.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(23));
            // The quadword at +32 receives the four clamped floats converted to words by CvtWS.
            // For example, 192.0 is written as 192.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetFpuBits(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetFpuBits(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetFpuBits(0));
            // Exactly batch*4 quadwords are copied from the source to +48. The copy is skipped
            // when that count is zero or less.
            var noQuadwords = ctx->GetS64(8) <= 0L;
            ctx->SetS32(10, (int)ctx->GetU32(19) << 6);
            if (!noQuadwords)
            {
                bool moreQuadwords;
                do
                {
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(9)));
                    ctx->SetS32(8, ctx->GetS32(8) + (-1));
                    ctx->SetS32(9, ctx->GetS32(9) + 16);
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(6), ctx->GetVec(2));
                    moreQuadwords = ctx->GetS64(8) > 0L;
                    ctx->SetS32(6, ctx->GetS32(6) + 16);
                } while (moreQuadwords);
            }
            // The trailing quadword at the new pointer holds 0x10000000, 0, 0, and the word at
            // register 30 + 16532 shifted right logically by 3 and ORed with 0x14000000. The
            // pointer then advances by 16.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
            ctx->SetS32(5, 0x14000000);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 16532));
            // The source advances by batch*64 bytes, which equals the batch*4 quadwords just
            // copied.
            ctx->SetS32(20, ctx->GetS32(20) + ctx->GetS32(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(21));
            ctx->SetU64(18, ctx->GetU64(11) + ctx->GetU64(0));
            ctx->SetS32(4, (int)ctx->GetU32(4) >>> 3);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
            ctx->SetS32(2, ctx->GetS32(2) + 16);
            // The loop repeats until the remaining count, taken from batch size subtracted from
            // the count, reaches zero.
            moreRemaining = ctx->GetU64(18) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572, ctx->GetU32(2));
        } while (moreRemaining);
        // The saved vector registers and the return address are restored from the same offsets
        // used at entry, and then the 192-byte frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        // Control passes to the dispatcher with the restored return address instead of a direct
        // return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
