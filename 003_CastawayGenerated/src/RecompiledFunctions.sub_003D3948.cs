/*
 * Unpacks three bit fields of one shared width from a packed word array and turns each into a
 * float computed as field times scale plus offset. Register 4 points to a record: its word at +0
 * leads, through two pointer loads, to the word array; its byte at +31 is the signed field width;
 * floats from +100 are scales and floats from +112 are offsets. Register 5 is the starting bit
 * position and register 6 is where the three floats are written. Each pass reads one word or joins
 * two, converts, scales, stores, and advances the bit cursor by the width.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 EE: sub_003D3948
    /// Address: 0x003D3948
    /// </summary>
    public static unsafe void sub_003D3948(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher handles this entry itself, the body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x003D3948, ctx, ram)) return;
        // Adding register 0, which holds zero, is a plain copy: 9 holds the record, 8 the bit
        // cursor, and 11 the output pointer.
        ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(11, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(14, 1);
        ctx->SetS32(15, 32);
        // Register 10 walks the offset table; the scale for the same pass sits 12 bytes lower.
        ctx->SetS32(10, (int)(ctx->GetS32(9) + 112));
        // The loop counter starts at 2 and the loop repeats while it stays non-negative, so it
        // makes three passes.
        ctx->SetS32(13, 2);
    L_003D3964:
        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(9) + 31u)));
        ctx->SetU64(2, ctx->GetS64(4) < 32L ? 1ul : 0ul);
        bool wideField = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetZ32(12, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(9) + 31u)));
        if (wideField) goto L_WideField;
        bool zeroField = ctx->GetU64(4) == ctx->GetU64(0);
        // This word is the first link of the double indirection: the word it points to is the
        // array base.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 0u)));
        if (zeroField) goto L_ZeroField;
        ctx->SetS32(5, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
        ctx->SetS32(2, (int)(ctx->GetS32(5) + -1));
        // Registers 6 and 2 are the indexes of the words holding the field's first and last bits.
        // For cursor 40 and width 10, both come to 1, so the field lies within one word.
        ctx->SetS32(6, ctx->GetS32(8) >> 5);
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5));
        bool sameWord = ctx->GetU64(6) == ctx->GetU64(2);
        ctx->SetU64(7, (ulong)(ctx->GetU64(8) & 31ul));
        if (!sameWord) goto L_SplitField;
        // The mask is 2^width minus 1, so width 10 gives 1023; it is applied after shifting the
        // word right by cursor & 31.
        ctx->SetS32(2, (int)(ctx->GetU32(14) << (int)(ctx->GetU32(4) % 32)));
        ctx->SetS32(5, (int)(ctx->GetS32(2) + -1));
        if (ctx->GetU64(5) == ctx->GetU64(0)) goto L_EmptyMask;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0u)));
        ctx->SetS32(3, (int)(ctx->GetU32(6) << 2));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0u)));
        ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(7) % 32)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) & ctx->GetU64(5)));
        goto L_FieldRead;
    // With a zero mask, the whole word is returned unshifted and unmasked.
    L_EmptyMask:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0u)));
        ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
        goto L_FieldRead;
    // For cursor 28 and width 10, the low 4 bits are the top of word 0 (shifted right 28). The
    // high 6 bits are word 1 masked with 63, shifted left by 32 - 28 = 4, and ORed in.
    L_SplitField:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0u)));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 2));
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) & 31ul));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetS32(6, (int)(ctx->GetS32(6) + ctx->GetS32(3)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
        ctx->SetS32(5, (int)(ctx->GetU32(14) << (int)(ctx->GetU32(5) % 32)));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -1));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0u)));
        ctx->SetS32(2, (int)(ctx->GetS32(15) - ctx->GetS32(7)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(5)));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(2) % 32)));
        ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(7) % 32)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) | ctx->GetU64(4)));
        goto L_FieldRead;
    L_ZeroField:
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
    L_FieldRead:
        bool negative = ctx->GetS64(2) < 0L;
        // A value with bit 31 set is too large to convert as signed. It is halved, with the low
        // bit kept for rounding, then converted and doubled.
        ctx->SetS32(3, (int)(ctx->GetU32(2) >> 1));
        if (negative) goto L_Negative;
        ctx->SetFpuBits(2, ctx->GetU32(2));
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 4294967284u)));
        goto L_Scale;
    L_Negative:
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1ul));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | ctx->GetU64(3)));
        ctx->SetFpuBits(2, ctx->GetU32(2));
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
        goto L_LoadBase;
    L_WideField:
        ctx->SetS32(2, (int)(ctx->GetS32(8) + 31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 0u)));
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5));
        ctx->SetU64(7, (ulong)(ctx->GetU64(8) & 31ul));
        ctx->SetS32(6, ctx->GetS32(8) >> 5);
        bool wideSameWord = ctx->GetU64(6) == ctx->GetU64(2);
        ctx->SetS32(5, (int)(ctx->GetS32(8) + 32));
        if (!wideSameWord) goto L_WideSplit;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0u)));
        ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
        goto L_LoadBits;
    L_WideSplit:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0u)));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 2));
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) & 31ul));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetS32(6, (int)(ctx->GetS32(6) + ctx->GetS32(3)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
        ctx->SetS32(5, (int)(ctx->GetU32(14) << (int)(ctx->GetU32(5) % 32)));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -1));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0u)));
        ctx->SetS32(2, (int)(ctx->GetS32(15) - ctx->GetS32(7)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(5)));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(ctx->GetU32(2) % 32)));
        ctx->SetS32(4, (int)(ctx->GetU32(4) >> (int)(ctx->GetU32(7) % 32)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) | ctx->GetU64(4)));
    L_LoadBits:
        ctx->SetFpuBits(2, ctx->GetU32(2));
    L_LoadBase:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 4294967284u)));
    L_Scale:
        ctx->SetS32(2, (int)(ctx->GetU32(12) << 24));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 0u)));
        ctx->SetS32(2, ctx->GetS32(2) >> 24);
        // The scale is at register 10 minus 12 and the offset at register 10, so pass i uses the
        // record's floats at +100+4i and +112+4i.
        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->SetS32(8, (int)(ctx->GetS32(8) + ctx->GetS32(2)));
        ctx->SetS32(10, (int)(ctx->GetS32(10) + 4));
        ctx->SetS32(13, (int)(ctx->GetS32(13) + -1));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(11) + 0u), ctx->GetFpuBits(0));
        ctx->SetS32(11, (int)(ctx->GetS32(11) + 4));
        if (ctx->GetS64(13) >= 0) goto L_003D3964;

        // Control returns to the address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
