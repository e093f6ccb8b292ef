/*
 * Reads a bit field from a record whose address is in register 4, stores several derived counts
 * back into that record, then passes the record to sub_003CFC48. The field's start bit is the word
 * at offset 4 plus (word at offset 24 minus 1) times the signed halfword at offset 28. Its width
 * is the signed byte at offset 30, and its bits come from a 32-bit word array whose address is
 * held at offset 0. Offset 8 receives the word at offset 16, minus 2, minus the extracted value. A
 * 16-byte stack frame preserves register 31 across the nested call.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003CFB30(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped and no
        // register or memory changes.
        if (RuntimeDispatcher.CheckEntry(3996464u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(6, 5242880);
        // Adding 4294958792 wraps in 32 bits, so the float is read 8504 bytes below 5242880. Its
        // bits are stored unchanged at offset 48.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294958792u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24u));
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 28u));
        ctx->SetS32(4, ctx->GetS32(3) + -1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16u));
        // Only the low 32 bits of the product go into register 4. LO and HI also keep both halves.
        long _mult_lo = (long)ctx->GetS32(4) * (long)ctx->GetS32(5);
        ctx->LO = (ulong)(int)_mult_lo;
        ctx->HI = (ulong)(int)(_mult_lo >> 32);
        ctx->SetS32(4, (int)_mult_lo);
        ctx->SetS32(3, ctx->GetS32(3) + -2);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetS32(9, (int)(short)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 30u));
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12u, ctx->GetU32(2));
        // This is the field's start bit. For example, offset 4 = 10, count 3 and stride 16 give 10
        // + 2 * 16 = 42.
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 48u, ctx->GetFpuBits(0));
        // A zero width skips extraction, and the value becomes 0.
        if (unchecked(ctx->GetU64(9) != ctx->GetU64(0)))
        {
            ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(9));
            ctx->SetS32(8, ctx->GetS32(5) >> 5);
            ctx->SetS32(2, ctx->GetS32(3) + -1);
            // This is the word index of the field's last bit, (start + width - 1) >>> 5. Comparing
            // it with the first word's index decides whether the field crosses a word boundary.
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 5);
            bool spansWords = unchecked(ctx->GetU64(8) != ctx->GetU64(2));
            ctx->SetU64(10, ctx->GetU64(5) & 31ul);
            if (spansWords)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
                ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
                ctx->SetU64(3, ctx->GetU64(3) & 31ul);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31));
                ctx->SetS32(5, (int)ctx->GetU32(8) << 2);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // Since 0 - shift masked to 5 bits is 32 - shift, the last word's low bits land
                // just above the bits kept from the first word. For start 30 and width 4: (w1 & 3)
                // << 2 | w0 >>> 30.
                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(10));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31));
                ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(10) & 31));
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
            }
            else
            {
                ctx->SetS32(2, 1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(9) & 31));
                ctx->SetS32(5, ctx->GetS32(2) + -1);
                // The mask is zero when the width is a multiple of 32, since 1 << 0 minus 1 is 0.
                // In that case the whole word is taken without shifting.
                if (unchecked(ctx->GetU64(5) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
                    ctx->SetS32(2, (int)ctx->GetU32(8) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
                    ctx->SetS32(3, (int)ctx->GetU32(8) << 2);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(10) & 31));
                    // For start 42 and width 5, this reads word 1, shifts it right by 10 and masks
                    // it with 31.
                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(5));
                }
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            }
        }
        else
        {
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // This reloads the value written to offset 12 earlier, which is offset 16 minus 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
        ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        // This return address points back into this routine. The saved caller value is restored
        // from the stack right after the call.
        ctx->SetU64(31, (ulong)(uint)(int)(long)3996732);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU32(2));
        sub_003CFC48(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
