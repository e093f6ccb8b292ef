/*
 * Computes four signed 32-bit fields in the 16-byte record addressed by the fourth argument from
 * six frame bytes. The bytes come from methods of the object passed as the third argument or, when
 * its first method call returns zero, from two words returned by a method of the second argument's
 * object. The bytes become edge values, which are shifted by sixteen units per unit of difference
 * against a 16-bit value read through the second argument, and the record is then passed to
 * sub_00254090. When that call returns zero, a signed code obtained through sub_00215868 can
 * select one of three negating permutations of the fields. Finally, words 196 and 200 of the
 * second argument's object are added, fields 8 and 12 are raised to zero if negative, and fields 0
 * and 4 are capped at sixteen times two words of the first argument's object.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_0032EBB8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the function exits before building a frame, so none of
            // the register or memory effects below happen.
            if (RuntimeDispatcher.CheckEntry(0x0032EBB8, ctx, ram)) return;
            // Reserves a 128-byte frame below register 29. Offsets 64 to 127 hold registers 16 to
            // 19 as 128-bit values and offset 48 holds the return address, and all of them are
            // restored at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
            // Registers 16 to 19 keep copies of argument registers 7, 6, 5 and 4 across the calls.
            // Register 16 addresses the output record, 17 and 18 are objects whose methods are
            // called, and 19 supplies the two upper limits.
            ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            // Calls follow one pattern: the object's first word points to a table, a signed 16-bit
            // value at one offset is added to the object pointer to form the first argument, and
            // the word four bytes later is the call target. Here that is entry 544/548 for
            // register 17's object.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 544));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 548));
            uint t3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0032EBF4);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t3, ctx, ram);
            // A zero result in register 2 skips to the fallback that derives the six frame bytes
            // itself. The frame pointer placed in register 5 next is used only as the first output
            // pointer on the nonzero path.
            bool _c_0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            if (!_c_0)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                // The method at table offsets 560/564 receives pointers to frame bytes 0 and 1,
                // formed by ORing 0 and 1 into the stack pointer.
                ctx->SetU64(6, ctx->GetU64(29) | 1);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 560));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 564));
                uint t4 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0032EC14);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t4, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                // The method at offsets 576/580 receives pointers to frame bytes 2 through 5 in
                // registers 5 to 8.
                ctx->SetU64(5, ctx->GetU64(29) | 2);
                ctx->SetU64(6, ctx->GetU64(29) | 3);
                ctx->SetU64(7, ctx->GetU64(29) | 4);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 576));
                ctx->SetU64(8, ctx->GetU64(29) | 5);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 580));
                uint t5 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0032EC38);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(t5, ctx, ram);
                {
                    // _cond_6 is always 1, so byte 2 is loaded into register 10 and control always
                    // skips the fallback.
                    int _cond_6 = 1;
                    ctx->SetZ32(10, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 2));
                    if (_cond_6 != 0) goto label_0032EE68;
                }
            }
            // The fallback reads the table pointer from word 80 of register 18's object and calls
            // entry 416/420 with register 18 plus the adjustment, writing two words to frame
            // offsets 32 and 36.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80));
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            ctx->SetS32(6, ctx->GetS32(29) + 36);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 416));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 420));
            uint t6 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0032EC5C);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t6, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(4, 8);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
            // Each returned word w becomes w*4+4, truncated to 8 bits; for example, 3 gives 16.
            // Bytes 2 and 5 are fixed at 8 and bytes 0 and 1 at zero, so both paths leave the same
            // six-byte layout.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32(4));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 3, (byte)ctx->GetU32(3));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 4, (byte)ctx->GetU32(2));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0, (byte)ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 5, (byte)ctx->GetU32(4));
            ctx->SetZ32(10, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 2));
        label_0032EE68:
            ctx->SetS32(11, -8);
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 5));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetZ32(9, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 3));
            ctx->SetZ32(8, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 4));
            ctx->SetS32(10, (int)ctx->GetU32(10) << 2);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(10, ctx->GetS32(11) - ctx->GetS32(10));
            ctx->SetS32(9, (int)ctx->GetU32(9) << 2);
            ctx->SetS32(8, (int)ctx->GetU32(8) << 2);
            ctx->SetS32(11, ctx->GetS32(11) - ctx->GetS32(2));
            ctx->SetS32(9, ctx->GetS32(9) + 8);
            ctx->SetS32(8, ctx->GetS32(8) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(11));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(8));
            // Reads a 16-bit value at offset 22 of the object held in word 232 of register 18's
            // object. Its signed high byte (shift left 16, then arithmetic right 24) is subtracted
            // from frame byte 0 and its low byte from frame byte 1.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 232));
            ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 22));
            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1));
            ctx->SetS32(3, (int)ctx->GetU32(2) << 16);
            ctx->SetU64(2, ctx->GetU64(2) & 0xFF);
            ctx->SetS32(3, ctx->GetS32(3) >> 24);
            ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(2));
            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(3));
            // Each difference is scaled by 16. The byte-1 difference moves fields 0 and 8, and the
            // byte-0 difference moves fields 4 and 12. For example, byte 1 = 0 with a low byte of
            // 2 adds -32 to fields 0 and 8.
            ctx->SetS32(5, (int)ctx->GetU32(5) << 4);
            ctx->SetS32(6, (int)ctx->GetU32(6) << 4);
            ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(5));
            ctx->SetS32(9, ctx->GetS32(9) + ctx->GetS32(6));
            ctx->SetS32(11, ctx->GetS32(11) + ctx->GetS32(6));
            ctx->SetS32(10, ctx->GetS32(10) + ctx->GetS32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(11));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(8));
            // The two scaled differences are also stored at frame offsets 16 and 20 before
            // sub_00254090 is called with register 18's object in register 4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(6));
            ctx->SetU64(31, 0x0032ED30);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(5));
            sub_00254090(ctx, ram);
            // Only a zero result from sub_00254090 leads to the permutation step. Any other value
            // goes straight to the offset step with register 2 loaded from word 196.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // sub_00215868 receives register 18 plus 132 and the value 1, and its result is
                // read as a pointer to a signed 16-bit code. Code 2 jumps to the first
                // permutation, codes below 3 other than 2 skip permuting, and larger codes are
                // tested against 4 and 6.
                ctx->SetS32(4, ctx->GetS32(18) + 132);
                ctx->SetU64(31, 0x0032ED44);
                ctx->SetS32(5, 1);
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, 2);
                bool _c_1 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetS64(3) < 3L ? 1UL : 0UL);
                if (!_c_1)
                {
                    if (ctx->GetU64(2) == ctx->GetU64(0)) goto label_0032EFF8;
                }
                else
                {
                    goto label_0032F06C;
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
            goto label_0032F0CC;
        label_0032EFF8:
            ctx->SetS32(2, 4);
            bool _c_2 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 6);
            if (_c_2) goto label_0032F080;
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                // Field 12 is read here because the code-6 permutation negates it into field 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                goto label_0032F090;
            }
            {
                int _cond_7 = 1;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
                if (_cond_7 != 0) goto label_0032F0CC;
            }
        label_0032F06C:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
            {
                // _cond_8 is always 1, so control skips the other permutations and reloads word
                // 196.
                int _cond_8 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(5));
                if (_cond_8 != 0) goto label_0032F0A8;
            }
        label_0032F080:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetS32(4, ctx->GetS32(0) - ctx->GetS32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
            ctx->SetS32(5, ctx->GetS32(0) - ctx->GetS32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(3));
            {
                int _cond_9 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(5));
                if (_cond_9 != 0) goto label_0032F0A8;
            }
        label_0032F090:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(3));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(3));
        label_0032F0A8:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
        label_0032F0CC:
            ctx->SetS32(7, ctx->GetS32(18) + 196);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(6));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
            // The sign test uses the new field 12 held in register 6. A negative field 12 or field
            // 8 is replaced by zero.
            bool _c_3 = ctx->GetS64(6) >= 0L;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(5));
            if (!_c_3)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            if (ctx->GetS64(2) < 0L)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
            }
            // Field 4 is lowered to sixteen times the first word of register 19's object and field
            // 0 to sixteen times its second word, using signed comparisons. For example, a limit
            // word of 20 caps the field at 320.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(3));
            }
            // Restores registers 16 to 19 and the return address from the frame, then releases the
            // frame before OnReturn receives the address in register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
