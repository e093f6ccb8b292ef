/*
 * Converts the single-precision float in FPU register 12 into a zero-terminated decimal digit
 * string in guest memory, working on the emulated registers in ctx and the byte array ram.
 * Register 7 gives the output buffer, register 4 the number of fractional digits, and registers 5
 * and 6 optional pointers that receive the integer-part length and a sign flag. Integer digits are
 * built right to left in scratch space at buffer+59 and copied to buffer+1, fractional digits
 * follow, and a final pass either rounds up with carry or pads with '0' digits. sub_0047A980 is
 * called repeatedly with a stack-slot pointer in register 4 and a value in f12, and its f0 result
 * and the word it stores drive each digit. The address where the string starts comes back in
 * register 2.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// The 224-byte frame holds saved registers from offset 16 upward, while offsets 0, 4 and 8
        /// are scratch: 0 and 4 are the slots handed to sub_0047A980 and read back as floats, and 8
        /// keeps register 6 until the end.
        /// </summary>
        public static unsafe void sub_003D5330(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this address the method returns before the frame is
            // built, so no register or memory changes here.
            if (RuntimeDispatcher.CheckEntry(0x003D5330u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -224);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
            // Register roles from here on: 30 and 19 take the buffer from register 7, 18 the
            // fractional digit count from register 4, 22 the length pointer from register 5, and
            // 20 and 23 start at zero as the integer-digit counter and the sign flag.
            ctx->SetU64(30, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(30) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
            // Register 16 is the scratch cursor at buffer+59; integer digits are stored there
            // moving downward, last digit first.
            ctx->SetS32(16, ctx->GetS32(19) + 59);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
            // f20 must be saved before it is overwritten with the input float.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(20));
            ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(24));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetFpuBits(23));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetFpuBits(21));
            // The length pointer is optional: zero skips the store, otherwise it is cleared up
            // front, so infinity and NaN results leave it at 0.
            var pc408 = ctx->GetU64(22) == ctx->GetU64(0);
            // sp+8 keeps register 6, the optional sign-flag pointer, which is read back only at
            // the end.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
            if (!pc408)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));
            }
            // Builds the masks 0xFFFFFFFF00000000 and 0x00000000FFFFFFFF so register 8 ends up
            // with the float's raw bits in its low word; masking with 0x7F800000 then isolates the
            // IEEE 754 exponent field.
            ctx->SetS32(4, (int)ctx->GetFpuBits(20));
            ctx->SetS32(3, -1);
            ctx->SetU64(3, ctx->GetU64(3) << 32);
            ctx->SetS32(2, -1);
            ctx->SetU64(2, ctx->GetU64(2) >> 32);
            ctx->SetU64(8, ctx->GetU64(8) & ctx->GetU64(3));
            ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
            ctx->SetS32(3, 2139095040);
            ctx->SetU64(8, ctx->GetU64(8) | ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(8) & ctx->GetU64(3));
            // An all-ones exponent means infinity or NaN; the mantissa mask 0x7F0000 | 0xFFFF =
            // 0x7FFFFF separates them, a nonzero mantissa being NaN.
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetS32(2, 8323072);
                ctx->SetU64(2, ctx->GetU64(2) | 65535u);
                ctx->SetU64(2, ctx->GetU64(8) & ctx->GetU64(2));
                var pc460 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 65);
                // Both special cases write a three-letter code into buffer bytes 0 to 2 and a
                // terminator at byte 3, return the buffer start in register 2, and jump straight
                // to the register restore, skipping the digit passes and the sign-flag store.
                if (!pc460)
                {
                    ctx->SetS32(3, 78);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 1u, (Byte)(ctx->GetU32(2)));
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 2u, (Byte)(ctx->GetU32(3)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(19), (Byte)(ctx->GetU32(3)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 3u, (Byte)(ctx->GetU32(0)));
                    goto L6;
                }
                ctx->SetS32(2, 73);
                ctx->SetS32(3, 78);
                ctx->SetS32(4, 70);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(19), (Byte)(ctx->GetU32(2)));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 1u, (Byte)(ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 2u, (Byte)(ctx->GetU32(4)));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 3u, (Byte)(ctx->GetU32(0)));
                goto L6;
            }
            // f22 holds 0.0; a negative input is made positive and register 23 is set to 1, so the
            // sign is reported through register 6's pointer and no sign character is written.
            ctx->SetFpuBits(22, ctx->GetU32(0));
            // f12 is copied before the branch and copied again after negation, so the callee
            // always receives the absolute value.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[22]);
            var pc428 = !ctx->Cop1Condition;
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            if (!pc428)
            {
                ctx->F[20] = Ps2Float.Neg(ctx->F[20]);
                ctx->SetS32(23, 1);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            }
            // Register 31 carries the guest return address for the call; the first call gets the
            // absolute value and the sp+0 slot, and its f0 result is kept in f21 as the remainder
            // later turned into fractional digits.
            ctx->SetU64(31, 4019276u);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0047A980(ctx, ram);
            // Register 21 (buffer+1) is where the final string starts unless a rounding carry adds
            // a leading digit at buffer+0; register 17 is the output cursor.
            ctx->SetS32(21, ctx->GetS32(19) + 1);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetFpuBits(21, ctx->GetFpuBits(0));
            // Integer digits are generated only for values of at least 1.0; smaller values end up
            // with a single '0' as the integer part.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[20]);
            var pc448 = !ctx->Cop1Condition;
            ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
            if (!pc448)
            {
                // The word sub_0047A980 stored at sp+0 is read back as a float; if it is 0.0 the
                // loop is skipped and the integer part also becomes a single '0'.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[22]);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(30), (Byte)(ctx->GetU32(0)));
                    goto L0;
                }
                // IEEE 754 constants: f23 takes the 0.0 from f22 for the end test, then 0x3DCCCCCD
                // puts 0.1 in f24, 0x3C23D70A puts 0.01 in f22, and 0x41200000 puts 10.0 in f20.
                ctx->SetFpuBits(23, ctx->GetFpuBits(22));
                ctx->SetS32(1, 1036779520);
                ctx->SetU64(1, ctx->GetU64(1) | 52429u);
                ctx->SetFpuBits(24, ctx->GetU32(1));
                ctx->SetS32(1, 1008926720);
                ctx->SetU64(1, ctx->GetU64(1) | 55050u);
                ctx->SetFpuBits(22, ctx->GetU32(1));
                ctx->SetS32(1, 1092616192);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                // Each pass scales the remaining value by 0.1, calls sub_0047A980 and turns f0
                // into one digit: (f0 + 0.01) * 10 converted to an integer plus 48, the ASCII '0'.
                // The 0.01 bias keeps a fraction that lands just under a tenth from losing a
                // digit: 0.2999 becomes 3.099 and gives 3. Register 20 counts digits, and the loop
                // stops once the word at sp+0 reads back as 0.0.
                while (true)
                {
                    ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[24]);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 4019384u);
                    ctx->SetS32(20, ctx->GetS32(20) + 1);
                    sub_0047A980(ctx, ram);
                    ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[22]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 48);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (Byte)(ctx->GetU32(2)));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[23]);
                    var pc468 = !ctx->Cop1Condition;
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    if (!pc468)
                    {
                        break;
                    }
                }
            }
            // buffer+0 receives a zero byte on both paths that reach here; a carry out of the top
            // digit later overwrites it with '1' and moves the string start back to it.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(30), (Byte)(ctx->GetU32(0)));
            L0:
            var pc488 = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(21) + ctx->GetU64(0));
            if (!pc488)
            {
                ctx->SetS32(20, ctx->GetS32(20) + -1);
                ctx->SetS32(2, -1);
                var pc490 = ctx->GetU64(20) == ctx->GetU64(2);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                if (!pc490)
                {
                    ctx->SetS32(3, -1);
                    while (true)
                    {
                        ctx->SetZ32(2, (UInt32)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16))));
                        ctx->SetS32(20, ctx->GetS32(20) + -1);
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (Byte)(ctx->GetU32(2)));
                        var pc4c0 = ctx->GetU64(20) == ctx->GetU64(3);
                        ctx->SetS32(17, ctx->GetS32(17) + 1);
                        if (pc4c0)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                // With no integer digits the integer part is a single '0'.
                ctx->SetS32(2, 48);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (Byte)(ctx->GetU32(2)));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
            }
            // The integer-part length (cursor minus buffer+1, 3 for 123) goes to the register 5
            // pointer only when the fractional count is positive and the pointer is nonzero.
            if (ctx->GetS64(18) > 0)
            {
                var pc4e8 = ctx->GetU64(22) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(21));
                if (!pc4e8)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
                }
            }
            // A zero remainder in f21 skips generation and leaves the whole count to zero padding.
            // Otherwise each pass multiplies the remainder by 10, calls sub_0047A980 with the sp+4
            // slot, takes the digit from the word stored there and the new remainder from f0, and
            // stops after the requested count or once the remainder is 0.0, leaving in register 18
            // the digits still owed.
            if (!(ctx->GetU64(18) == ctx->GetU64(0)))
            {
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[21], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(18, ctx->GetS32(18) + -1);
                    goto L5;
                }
                // f22 becomes 10.0 for scaling and f20 0.0 for the remainder test.
                ctx->SetS32(1, 1092616192);
                ctx->SetFpuBits(22, ctx->GetU32(1));
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                ctx->F[12] = Ps2Float.Mul(ctx->F[21], ctx->F[22]);
                while (true)
                {
                    ctx->SetS32(4, ctx->GetS32(29) + 4);
                    ctx->SetU64(31, 4019588u);
                    ctx->SetS32(18, ctx->GetS32(18) + -1);
                    sub_0047A980(ctx, ram);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetFpuBits(21, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 48);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (Byte)(ctx->GetU32(2)));
                    var pc500 = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    if (pc500)
                    {
                        break;
                    }
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[21], ctx->F[20]);
                    if (ctx->Cop1Condition)
                    {
                        break;
                    }
                    ctx->F[12] = Ps2Float.Mul(ctx->F[21], ctx->F[22]);
                }
            }
            // Register 18 is lowered once more so -1 means nothing to pad; if a remainder is left,
            // one more digit is computed only to decide rounding.
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[21], ctx->F[0]);
            var pc518 = ctx->Cop1Condition;
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            if (!pc518)
            {
                ctx->SetS32(1, 1092616192);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetU64(4, ctx->GetU64(29) | 4u);
                ctx->SetS32(16, ctx->GetS32(17) + -1);
                ctx->SetU64(31, 4019684u);
                ctx->F[12] = Ps2Float.Mul(ctx->F[21], ctx->F[12]);
                sub_0047A980(ctx, ram);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetS32(1, 1082130432);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // Rounds up when that next digit value read from sp+4 exceeds 4.0 (0x40800000).
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                var pc530 = ctx->Cop1Condition;
                if (pc530)
                {
                    // Carry walk from the last written digit backward: a byte equal to 46 (ASCII
                    // '.') is stepped over, the digit is incremented, and a result below 58 (one
                    // past '9') ends the walk. A digit that reached 58 is reset to '0' and the
                    // walk moves left; if the digit at buffer+1 overflows, '1' goes to buffer+0
                    // and register 19 moves there. So "129" becomes "130" and "99" becomes "100".
                    var pc53c = true;
                    ctx->SetS32(3, (Int32)((SByte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)))));
                    if (pc53c)
                    {
                        goto L2;
                    }
                    L1:
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    ctx->SetS32(3, (Int32)((SByte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)))));
                    L2:
                    ctx->SetS32(4, ctx->GetS32(16) + -1);
                    ctx->SetU64(3, ctx->GetU64(3) ^ 46u);
                    if (ctx->GetU64(3) == 0)
                    {
                        ctx->SetU64(16, ctx->GetU64(4));
                    }
                    ctx->SetZ32(2, (UInt32)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16))));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    // Shifting left then arithmetically right by 24 sign-extends the incremented
                    // byte before the signed compare with 58.
                    ctx->SetS32(3, (Int32)((UInt32)(ctx->GetU32(2)) << 24));
                    ctx->SetS32(3, ctx->GetS32(3) >> 24);
                    ctx->SetU64(3, (UInt64)((ctx->GetS64(3) < 58 ? 1 : 0)));
                    var pc590 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (Byte)(ctx->GetU32(2)));
                    if (pc590)
                    {
                        goto L5;
                    }
                    ctx->SetS32(2, 48);
                    var pc5a8 = !(ctx->GetU64(16) == ctx->GetU64(21));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (Byte)(ctx->GetU32(2)));
                    if (pc5a8)
                    {
                        goto L1;
                    }
                    ctx->SetS32(2, 49);
                    ctx->SetS32(19, ctx->GetS32(16) + -1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(21) - 1, (Byte)(ctx->GetU32(2)));
                    goto L5;
                }
                // With no round-up and the sign flag set, a backward scan (again stepping over 46)
                // checks for all-'0' digits: register 23 is cleared only when the cursor reaches
                // buffer+1, which the XOR with register 21 tests as zero, with every byte '0'; any
                // other digit ends the scan.
                var pc5c8 = ctx->GetU64(23) == ctx->GetU64(0);
                ctx->SetU64(2, (ctx->GetU64(21) <= ctx->GetU64(16)) ? 1u : 0u);
                if (!pc5c8)
                {
                    goto L4;
                    L3:
                    if (ctx->GetU64(2) == 0)
                    {
                        ctx->SetU64(23, ctx->GetU64(0));
                    }
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    ctx->SetU64(2, (ctx->GetU64(21) <= ctx->GetU64(16)) ? 1u : 0u);
                    L4:
                    var pc5e8 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(16) + -1);
                    if (!pc5e8)
                    {
                        ctx->SetS32(3, (Int32)((SByte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)))));
                        ctx->SetS32(5, 48);
                        ctx->SetU64(3, ctx->GetU64(3) ^ 46u);
                        if (ctx->GetU64(3) == 0)
                        {
                            ctx->SetU64(16, ctx->GetU64(4));
                        }
                        ctx->SetS32(2, (Int32)((SByte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)))));
                        var pc600 = ctx->GetU64(2) == ctx->GetU64(5);
                        ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(21));
                        if (pc600)
                        {
                            goto L3;
                        }
                    }
                }
            }
            // Pads with '0' until register 18 reaches -1, then terminates the string at the
            // cursor; if generation stopped after one of two requested digits, one '0' is added.
            L5:
            ctx->SetS32(2, -1);
            if (ctx->GetU64(18) == ctx->GetU64(2))
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (Byte)(ctx->GetU32(0)));
            }
            else
            {
                ctx->SetS32(3, 48);
                while (true)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (Byte)(ctx->GetU32(3)));
                    ctx->SetS32(18, ctx->GetS32(18) + -1);
                    var pc638 = ctx->GetU64(18) == ctx->GetU64(2);
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    if (pc638)
                    {
                        break;
                    }
                }
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (Byte)(ctx->GetU32(0)));
            }
            // Register 6's pointer, saved at sp+8, receives 1 if the sign flag is still set and 0
            // otherwise; a zero pointer skips the store.
            ctx->SetS32(2, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
            var pc658 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (Int32)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
            if (!pc658)
            {
                ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(23)) ? 1u : 0u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            }
            // Register 2 returns the string start: buffer+1 normally, buffer+0 after a carry into
            // a new leading digit.
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            L6:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetS32(29, ctx->GetS32(29) + 224);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
