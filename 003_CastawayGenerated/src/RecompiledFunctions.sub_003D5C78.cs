/*
 * Converts an integer to text on emulated PS2 CPU state, writing backwards from the end of a
 * buffer. Register 4 points to a format record, register 5 holds the value and register 6 the end
 * of the buffer. The conversion character at offset 24 selects the base and signedness through a
 * jump table in emulated memory. Digits come from division for base 10, or from masks and shifts
 * for bases 2, 8 and 16. Zero padding, an octal leading zero, and then a sign, a space or a
 * two-character prefix are prepended. Register 2 returns a pointer to the first character.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003D5C78(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this entry address itself, the recompiled body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x003D5C78, ctx, ram)) return;
        // Register 8 keeps the format record pointer for all later field reads, which frees
        // register 4 to hold the table index and later the base.
        ctx->SetU64(8, ctx->GetU64(4) + (ulong)(long)0); /* move */
        // Register 6 steps down before every store, so after this step it addresses the last byte,
        // where the terminator goes.
        ctx->SetS32(6, ctx->GetS32(6) + (int)-1);
        // Register 10 is the minimum digit count for the padding loop, unless the word at offset 0
        // is 2, in which case it is recomputed from offset 12.
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 16)));
        ctx->SetU64(7, ctx->GetU64(5) + (ulong)(long)0); /* move */
        // Registers 12 (shift), 11 (mask), 24, 9 (digits written) and 15 (negative flag) start at
        // zero, and each base case sets only the ones it needs.
        ctx->SetU64(12, (ulong)0 + (ulong)(long)0); /* move */
        ctx->SetU64(11, (ulong)0 + (ulong)(long)0); /* move */
        ctx->SetU64(24, (ulong)0 + (ulong)(long)0); /* move */
        ctx->SetU64(9, (ulong)0 + (ulong)(long)0); /* move */
        ctx->SetU64(15, (ulong)0 + (ulong)(long)0); /* move */
        bool positive = ctx->GetS64(7) > 0;
        Ps2Memory.Write8(ctx, ram, (uint)((long)(int)ctx->GetU32(6)), (byte)ctx->GetU32(0));
        if (positive)
        {
            goto L_003D5C78_L0d;
        }
        // A value that is not positive still converts when the field at +16 is positive.
        // Otherwise, a zero flag at +8 returns at once with only the terminator written, giving an
        // empty string.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 16)));
        if (ctx->GetS64(2) > 0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 24)));
            goto L_003D5C78_L0e;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 8)));
        if (ctx->GetU64(2) == 0)
        {
            goto L_003D5C78_L37c;
        }
        L_003D5C78_L0d:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 24)));
        // The conversion character minus 88 (ASCII 'X') indexes a 33-entry table. A character
        // below 88 wraps to a huge unsigned index, so it fails the under-33 test and, like any
        // index of 33 or more, takes the signed decimal case.
        L_003D5C78_L0e:
        ctx->SetS32(4, ctx->GetS32(2) + (int)-88);
        ctx->SetU64(3, (ulong)(ctx->GetU64(4) < (ulong)(long)33 ? 1 : 0));
        bool outOfTable = ctx->GetU64(3) == 0;
        ctx->SetS32(2, (int)5242880);
        if (outOfTable)
        {
            goto L_003D5C78_L3b;
        }
        // The table starts at 5242880 - 7952 = 5234928, so index 3 reads its entry from 5234928 +
        // 12.
        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + (int)-7952);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(3))));
        // Known targets map to the local cases below. Any other table entry is handed to the
        // dispatcher as an indirect jump, and this method returns.
        uint jt19_0 = (uint)ctx->GetU32(4);
        if (jt19_0 <= 4021496) goto L_003D5C78_LLm2black;
        if (jt19_0 == 4021512) goto L_003D5C78_L3b;
        if (jt19_0 == 4021536) goto L_003D5C78_L45;
        if (jt19_0 == 4021544) goto L_003D5C78_L48;
        RuntimeDispatcher.JumpIndirect((uint)ctx->GetU32(4), ctx, ram);
        return;
        L_003D5C78_LLm2black:
        if (jt19_0 == 4021480) goto L_003D5C78_L24;
        if (jt19_0 == 4021496) goto L_003D5C78_L2d;
        RuntimeDispatcher.JumpIndirect((uint)ctx->GetU32(4), ctx, ram);
        return;
        L_003D5C78_L24:
        ctx->SetS32(4, (int)2);
        ctx->SetS32(12, (int)1);
        ctx->SetS32(11, (int)1);
        if (1 != 0) goto L_003D5C78_L4f;
        L_003D5C78_L2d:
        ctx->SetS32(4, (int)8);
        ctx->SetS32(12, (int)3);
        ctx->SetS32(11, (int)7);
        if (1 != 0) goto L_003D5C78_L4f;
        L_003D5C78_L3b:
        ctx->SetS32(4, (int)10);
        bool nonNegative = ctx->GetS64(5) >= 0;
        ctx->SetS32(24, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 4)));
        if (nonNegative)
        {
            goto L_003D5C78_L4f;
        }
        ctx->SetU64(7, (ulong)0 - ctx->GetU64(5));
        ctx->SetS32(15, (int)1);
        if (1 != 0) goto L_003D5C78_L4f;
        L_003D5C78_L45:
        ctx->SetS32(4, (int)10);
        if (1 != 0) goto L_003D5C78_L4f;
        L_003D5C78_L48:
        ctx->SetS32(4, (int)16);
        ctx->SetS32(12, (int)4);
        ctx->SetS32(11, (int)15);
        L_003D5C78_L4f:
        ctx->SetS32(14, (int)10);
        ctx->SetU64(5, (ulong)0 + (ulong)(long)0); /* move */
        ctx->SetS32(13, (int)120);
        // The digit loop runs at least once, so a value of zero still yields a single '0'.
        L_003D5C78_L6c:
        if (ctx->GetU64(4) != ctx->GetU64(14))
        {
            goto L_003D5C78_Ld3;
        }
        // Decimal path: the low 32 bits of the value, sign-extended, are divided by the base held
        // in register 4.
        ctx->SetU64(2, ctx->GetU64(7) << 32);
        ctx->SetS64(2, ctx->GetS64(2) >> 32);
        if (ctx->GetU64(4) != ctx->GetU64(5))
        {
            goto L_003D5C78_L84;
        }
        RuntimeDispatcher.Break(ctx, ram, (ushort)7);
        L_003D5C78_L84:
        // divu
        {
            uint dividend = ctx->GetU32(2);
            uint divisor = ctx->GetU32(4);
            // A zero divisor leaves LO all ones and HI the sign-extended dividend instead of
            // throwing.
            if (divisor == 0)
            {
                ctx->LO = ulong.MaxValue;
                ctx->HI = (ulong)(int)dividend;
            }
            else
            {
                ctx->LO = (ulong)(int)(dividend / divisor);
                ctx->HI = (ulong)(int)(dividend % divisor);
            }
        }
        if (ctx->GetU64(4) != ctx->GetU64(5))
        {
            goto L_003D5C78_L99;
        }
        RuntimeDispatcher.Break(ctx, ram, (ushort)7);
        L_003D5C78_L99:
        // mflo
        ctx->SetU64(2, ctx->LO);
        // mfhi
        ctx->SetU64(3, ctx->HI);
        // The quotient, zero-extended to 32 bits, becomes the next value, and the remainder in
        // register 3 is the digit. For example, 1234 gives quotient 123 and digit 4.
        ctx->SetU64(2, ctx->GetU64(2) << 32);
        ctx->SetU64(7, ctx->GetU64(2) >> 32);
        goto L_003D5C78_Lb6;
        L_003D5C78_Ld3:
        ctx->SetU64(2, ctx->GetU64(7) << 32);
        ctx->SetS64(2, ctx->GetS64(2) >> 32);
        ctx->SetU64(3, ctx->GetU64(2) & ctx->GetU64(11));
        ctx->SetU64(7, ctx->GetU64(7) >> ((int)ctx->GetU32(12) & 63));
        L_003D5C78_Lb6:
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < (long)10 ? 1 : 0));
        if (ctx->GetU64(2) == 0)
        {
            goto L_003D5C78_L112;
        }
        ctx->SetS32(3, ctx->GetS32(3) + (int)48);
        if (1 != 0) goto L_003D5C78_L14b;
        L_003D5C78_L112:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 24)));
        bool upperCase = ctx->GetU64(2) != ctx->GetU64(13);
        ctx->SetS32(3, ctx->GetS32(3) + (int)-10);
        if (upperCase)
        {
            goto L_003D5C78_L13f;
        }
        ctx->SetS32(3, ctx->GetS32(3) + (int)97);
        if (1 != 0) goto L_003D5C78_L14b;
        L_003D5C78_L13f:
        ctx->SetS32(3, ctx->GetS32(3) + (int)65);
        L_003D5C78_L14b:
        ctx->SetS32(6, ctx->GetS32(6) + (int)-1);
        ctx->SetS32(9, ctx->GetS32(9) + 1);
        bool moreDigits = ctx->GetU64(7) != 0;
        Ps2Memory.Write8(ctx, ram, (uint)((long)(int)ctx->GetU32(6)), (byte)ctx->GetU32(3));
        if (moreDigits)
        {
            goto L_003D5C78_L6c;
        }
        // In octal only, when the flag at +8 is set and the most significant digit written is not
        // '0', one more '0' is prepended and counted. A value of zero, whose only digit is already
        // '0', gets none.
        ctx->SetS32(2, (int)0 + (int)8);
        if (ctx->GetU64(4) != ctx->GetU64(2))
        {
            goto L_003D5C78_L1c4;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 8)));
        bool noPrefix = ctx->GetU64(2) == 0;
        // Shifting left and then arithmetic right by 24 sign-extends the last digit's low byte for
        // the comparison with 48.
        ctx->SetS32(2, (int)ctx->GetU32(3) << 24);
        if (noPrefix)
        {
            goto L_003D5C78_L1a1;
        }
        ctx->SetS32(3, (int)0 + (int)48);
        ctx->SetS32(2, (int)ctx->GetS32(2) >> 24);
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            goto L_003D5C78_L19c;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8))));
        goto L_003D5C78_L1db;
        L_003D5C78_L19c:
        ctx->SetS32(6, ctx->GetS32(6) + (int)-1);
        ctx->SetS32(9, ctx->GetS32(9) + 1);
        Ps2Memory.Write8(ctx, ram, (uint)((long)(int)ctx->GetU32(6)), (byte)ctx->GetU32(3));
        L_003D5C78_L1a1:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8))));
        goto L_003D5C78_L1db;
        L_003D5C78_L1c4:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8))));
        // Only when the word at offset 0 equals 2 is the minimum count replaced by the field at
        // +12. It is reduced by 1 when the value is negative or register 24 is nonzero, or by 2
        // when +8 is set and the base is 2 or 16.
        L_003D5C78_L1db:
        ctx->SetS32(2, (int)0 + (int)2);
        if (ctx->GetU64(3) != ctx->GetU64(2))
        {
            goto L_003D5C78_L27f;
        }
        if (ctx->GetU64(15) == 0)
        {
            goto L_003D5C78_L208;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 12)));
        goto L_003D5C78_L226;
        L_003D5C78_L208:
        if (ctx->GetU64(24) != 0)
        {
            goto L_003D5C78_L218;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 8)));
        goto L_003D5C78_L240;
        L_003D5C78_L218:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 12)));
        L_003D5C78_L226:
        ctx->SetS32(10, ctx->GetS32(2) + (int)-1);
        if (1 != 0) goto L_003D5C78_L27f;
        L_003D5C78_L240:
        if (ctx->GetU64(2) != 0)
        {
            goto L_003D5C78_L26f;
        }
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 12)));
        goto L_003D5C78_L27f;
        L_003D5C78_L26f:
        bool binary = ctx->GetU64(4) == ctx->GetU64(3);
        ctx->SetS32(2, (int)16);
        if (binary || ctx->GetU64(4) == ctx->GetU64(2))
        {
            goto L_003D5C78_L275;
        }
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 12)));
        goto L_003D5C78_L27f;
        L_003D5C78_L275:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 12)));
        ctx->SetS32(10, ctx->GetS32(2) + (int)-2);
        // If fewer digits were written than the minimum, the difference is prepended as '0'
        // characters. With 2 digits and a minimum of 5, three zeros are written, while equal or
        // larger counts skip the loop.
        L_003D5C78_L27f:
        ctx->SetU64(2, (ulong)(ctx->GetS64(9) < ctx->GetS64(10) ? 1 : 0));
        if (ctx->GetU64(2) == 0)
        {
            goto L_003D5C78_L2bd;
        }
        ctx->SetS32(9, (int)ctx->GetU32(10) - (int)ctx->GetU32(9));
        ctx->SetS32(2, (int)0 + (int)48);
        L_003D5C78_L2ab:
        ctx->SetS32(6, ctx->GetS32(6) + (int)-1);
        ctx->SetS32(9, ctx->GetS32(9) + (int)-1);
        bool morePadding = ctx->GetU64(9) != 0;
        Ps2Memory.Write8(ctx, ram, (uint)((long)(int)ctx->GetU32(6)), (byte)ctx->GetU32(2));
        if (morePadding)
        {
            goto L_003D5C78_L2ab;
        }
        // At most one leading item follows, and each case returns after writing it. A negated
        // value gets '-'. Otherwise the field at +4 gives '+' for 2 or a space for 3. Failing
        // both, a set +8 flag with base 2 or 16 gives the two-character prefix.
        L_003D5C78_L2bd:
        bool negative = ctx->GetU64(15) != 0;
        ctx->SetS32(2, (int)0 + (int)45);
        if (!negative)
        {
            goto L_003D5C78_L2d1;
        }
        ctx->SetS32(6, ctx->GetS32(6) + (int)-1);
        Ps2Memory.Write8(ctx, ram, (uint)((long)(int)ctx->GetU32(6)), (byte)ctx->GetU32(2));
        if (1 != 0) goto L_003D5C78_L37c;
        L_003D5C78_L2d1:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 4)));
        ctx->SetS32(5, (int)0 + (int)2);
        bool plusSign = ctx->GetU64(3) == ctx->GetU64(5);
        ctx->SetS32(2, (int)0 + (int)3);
        if (!plusSign)
        {
            goto L_003D5C78_L2fb;
        }
        ctx->SetS32(6, ctx->GetS32(6) + (int)-1);
        ctx->SetS32(2, (int)0 + (int)43);
        Ps2Memory.Write8(ctx, ram, (uint)((long)(int)ctx->GetU32(6)), (byte)ctx->GetU32(2));
        if (1 != 0) goto L_003D5C78_L37c;
        L_003D5C78_L2fb:
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            goto L_003D5C78_L324;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 8)));
        goto L_003D5C78_L34f;
        L_003D5C78_L324:
        ctx->SetS32(6, ctx->GetS32(6) + (int)-1);
        ctx->SetS32(2, (int)0 + (int)32);
        Ps2Memory.Write8(ctx, ram, (uint)((long)(int)ctx->GetU32(6)), (byte)ctx->GetU32(2));
        if (1 != 0) goto L_003D5C78_L37c;
        L_003D5C78_L34f:
        if (ctx->GetU64(2) == 0)
        {
            goto L_003D5C78_L37c;
        }
        if (ctx->GetU64(4) != ctx->GetU64(5))
        {
            goto L_003D5C78_L365;
        }
        // Read8 takes the first byte at +24, the conversion character, and writes it before a '0'
        // one byte lower, so the text reads '0' followed by that character.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 24)));
        if (1 != 0) goto L_003D5C78_L36f;
        L_003D5C78_L365:
        ctx->SetS32(2, (int)0 + (int)16);
        if (ctx->GetU64(4) != ctx->GetU64(2))
        {
            goto L_003D5C78_L37c;
        }
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((long)(int)ctx->GetU32(8) + 24)));
        L_003D5C78_L36f:
        ctx->SetS32(6, ctx->GetS32(6) + (int)-1);
        ctx->SetS32(3, (int)0 + (int)48);
        Ps2Memory.Write8(ctx, ram, (uint)((long)(int)ctx->GetU32(6)), (byte)ctx->GetU32(2));
        ctx->SetS32(6, ctx->GetS32(6) + (int)-1);
        Ps2Memory.Write8(ctx, ram, (uint)((long)(int)ctx->GetU32(6)), (byte)ctx->GetU32(3));
        // Register 2 returns the address of the first character written, or of the terminator when
        // nothing was converted, and control resumes at the address in register 31.
        L_003D5C78_L37c:
        ctx->SetU64(2, ctx->GetU64(6) + (ulong)(long)0); /* move */
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
