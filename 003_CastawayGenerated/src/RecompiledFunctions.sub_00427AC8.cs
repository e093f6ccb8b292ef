/*
 * Unless registers 7 and 9 are both zero, writes a 128-byte block of 64-bit words plus a 16-byte
 * trailer at a write cursor kept in the object passed in register 5. Four integers come either
 * from 16-bit fields of that object (when register 6 is zero) or from four floats at the address
 * in register 6; each is scaled by 16 and offset by one of two words of the object. The float in
 * FPU register 12 is clamped, subtracted from a constant, scaled by a factor chosen from a global
 * word, converted to an integer and packed beside them. Before writing, if the buffer's used span
 * reaches a limit, sub_0041D198 is called and the cursor fields are reset. Registers 16–23 and 31
 * are spilled to a 144-byte frame after the entry check and restored on both paths before
 * OnReturn.
 */
#nullable disable
#pragma warning disable CS0162, CS1591

using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00427AC8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the routine leaves at once, before any
        // frame is built or any register changes.
        if (RuntimeDispatcher.CheckEntry(4356808u, ctx, ram)) return;
        // Register 29 is the stack pointer; the 144-byte frame holds register 31 at offset 0 and
        // vector registers 23 down to 16 at offsets 16 through 128.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -144));
        // The float argument is copied to FPU register 5, because FPU register 12 is overwritten
        // later with the chosen scale factor.
        ctx->SetFpuBits(5, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        // Adding register 0, the zero register, copies a value; registers 5, 9 and 8 are kept in
        // 16, 22 and 23 so they survive the call to sub_0041D198.
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
        ctx->SetU64(22, (ulong)(ctx->GetU64(9) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        ctx->SetU64(23, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        var v1 = ctx->GetU64(7) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Nothing is written when both register 7 and register 9 (now in register 22) are zero;
        // this path only restores register 16 here and the rest below.
        if (!v1 && ctx->GetU64(22) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        }
        else
        {
            // With no float source in register 6, the four integers come from the object's 16-bit
            // fields at offsets 176, 178, 180 and 182.
            if (ctx->GetU64(6) == ctx->GetU64(0))
            {
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 178u));
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 182u));
                ctx->SetZ32(18, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 176u));
                // Registers 20 and 19 hold the second and fourth values plus one, so for fields 2
                // and 5 they become 3 and 6.
                ctx->SetS32(20, (int)(ctx->GetS32(2) + 1));
                ctx->SetZ32(17, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 180u));
                ctx->SetS32(19, (int)(ctx->GetS32(3) + 1));
            }
            else
            {
                // The constant's bit pattern is loaded into FPU register 0 and added to each of
                // the four floats before conversion to integers.
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                // The floats at offsets 8, 12, 0 and 4 land in registers 2, 3, 18 and 17, the same
                // roles the 16-bit path fills from offsets 178, 182, 176 and 180.
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[4]));
                ctx->SetS32(3, (int)ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
                ctx->SetS32(18, (int)ctx->GetFpuBits(0));
                ctx->SetS32(20, (int)(ctx->GetS32(2) + 1));
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
                ctx->SetS32(17, (int)ctx->GetFpuBits(0));
                ctx->SetS32(19, (int)(ctx->GetS32(3) + 1));
            }

            // FPU register 0 gets all-zero bits for the lower-bound comparison below.
            ctx->SetFpuBits(0, ctx->GetU32(0));
            // Each integer is shifted left by 4 and then offset: registers 18 and 20 by the word
            // at offset 160, registers 17 and 19 by the word at 164. For example, 10 with a word
            // of 100 becomes 160 + 100 = 260.
            ctx->SetS32(7, (int)((int)ctx->GetU32(18) << 4));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160u));
            ctx->SetS32(4, (int)((int)ctx->GetU32(20) << 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164u));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[5], ctx->F[0]);
            ctx->SetS32(5, (int)((int)ctx->GetU32(17) << 4));
            ctx->SetS32(2, (int)((int)ctx->GetU32(19) << 4));
            ctx->SetS32(20, (int)(ctx->GetS32(4) + ctx->GetS32(6)));
            ctx->SetS32(19, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(18, (int)(ctx->GetS32(7) + ctx->GetS32(6)));
            var v3 = ctx->Cop1Condition;
            ctx->SetS32(17, (int)(ctx->GetS32(5) + ctx->GetS32(3)));
            var v4 = false;
            // When the float is above zero it is compared with the upper constant; v4 stays true
            // only when the float lies strictly below it.
            if (!v3)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[5]);
                v4 = !ctx->Cop1Condition;
                ctx->SetS32(2, 5832704);
            }

            // Otherwise FPU register 5 takes FPU register 0, which is zero after a failed lower
            // check or the upper constant after a failed upper check, clamping the float into that
            // range.
            if (!v4)
            {
                ctx->SetFpuBits(5, ctx->GetFpuBits(0));
                ctx->SetS32(2, 5832704);
            }

            // Register 2 holds the same base address on either path, so this global word is read
            // the same way whichever branch ran.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21320u));
            // 0: first scale, 1: second scale, 2: unit scale
            var v5 = 0;
            // Traced through the branches: a word of 0, 1 or -1 keeps v5 at 0, exactly 2 gives 1,
            // and any other value gives 2.
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                var cond = ctx->GetS64(3) > 0L;
                ctx->SetS32(2, 1);
                if (!cond)
                {
                    ctx->SetS32(2, -1);
                    v5 = ctx->GetU64(3) == ctx->GetU64(2) ? 0 : 2;
                }
                else
                {
                    cond = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 2);
                    if (!cond)
                    {
                        v5 = ctx->GetU64(3) == ctx->GetU64(2) ? 1 : 2;
                    }
                }
            }

            if (v5 == 0)
            {
                ctx->SetS32(1, 1199505408);
                // The OR fills the low 16 bits beneath the constant loaded into the upper half,
                // giving the full 32-bit pattern of the factor.
                ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 65280UL));
                ctx->SetFpuBits(12, ctx->GetU32(1));
            }
            else if (v5 == 1)
            {
                ctx->SetS32(1, 1266614272);
                ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 65535UL));
                ctx->SetFpuBits(12, ctx->GetU32(1));
            }
            else
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(12, ctx->GetU32(1));
            }

            // The integer packed later in register 21 is the conversion of (constant minus clamped
            // float) times the factor in FPU register 12.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1568u));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            // The span is the word at offset 1572 minus the word at 1568, plus the 144 bytes about
            // to be written. With 1000 and 17300 it is 16444, not below 16337, so the reset runs;
            // with 1000 and 1100 it is 244 and the cursor is kept.
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 144));
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 16337 ? 1 : 0));
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(21, (int)ctx->GetFpuBits(1));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Register 31 is overwritten for the call; this is harmless because the caller's
                // value was saved in the frame and is reloaded at exit.
                ctx->SetU64(31, 4357248UL);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_0041D198(ctx, ram);
                // After the call both offset 1568 and offset 1572 hold the same constant, so the
                // span measured above starts again from zero.
                ctx->SetS32(2, 1879048192);
                ctx->SetS32(3, 1);
                ctx->SetS32(4, 16368);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1580u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1568u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1576u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            }

            // A 16-byte header is written at the cursor: two constant-derived words at +0 and +12
            // and zeros at +4 and +8.
            ctx->SetS32(2, 268435456);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 7UL));
            ctx->SetS32(4, 1812398080);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 32768UL));
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) | 32768UL));
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) << 45));
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 32774UL));
            ctx->SetS32(6, 14);
            // The cursor is reread from offset 1572 before each store, so every header word goes
            // through the field's current value.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
            ctx->SetS32(3, 12);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(4));
            // Offset 1528 gets cursor+16, where the 64-bit words start, and offset 1572 moves
            // ahead 128 bytes to cover the whole block before it is filled.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1532u, ctx->GetU32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            ctx->SetS32(2, (int)(ctx->GetS32(4) + 16));
            ctx->SetS32(3, (int)(ctx->GetS32(4) + 128));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1528u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(3));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU64(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1528u));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU64(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1528u));
            ctx->SetS32(8, (int)(ctx->GetS32(4) + 16));
            // Register 8 is zero only when the cursor+16 address wraps to zero; in that case no
            // body words are written, though the cursor has already moved.
            var v6 = ctx->GetU64(8) == ctx->GetU64(0);
            ctx->SetS32(3, 71);
            if (!v6)
            {
                ctx->SetS32(2, 196608);
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU64(2));
                ctx->SetS32(8, (int)(ctx->GetS32(4) + 32));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU64(3));
                // A bit is ORed into the word from offset 256 when register 9 was zero or when
                // that word's low 9 bits are all zero.
                var v7 = ctx->GetU64(22) == ctx->GetU64(0);
                ctx->SetZ32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 256u));
                var v8 = true;
                if (!v7)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) & 511UL));
                    v8 = ctx->GetU64(2) == ctx->GetU64(0);
                }

                if (v8)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) | 32768UL));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 17));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(3) | ctx->GetU64(2)));
                }

                // From cursor+48 the block is filled with 64-bit pairs, register 8 stepping by 8
                // each time and ending at cursor+120, the last slot of the 128 bytes.
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(8), ctx->GetU64(3));
                ctx->SetS32(4, 6);
                ctx->SetS32(3, 78);
                ctx->SetS32(8, (int)(ctx->GetS32(8) + 8));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(8), ctx->GetU64(3));
                ctx->SetS32(2, 2147418112);
                ctx->SetS32(8, (int)(ctx->GetS32(8) + 8));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 65535UL));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(8), ctx->GetU64(4));
                // The original register 8 value is masked to its low 31 bits before it is stored.
                ctx->SetU64(2, (ulong)(ctx->GetU64(23) & ctx->GetU64(2)));
                ctx->SetS32(8, (int)(ctx->GetS32(8) + 8));
                ctx->SetU64(3, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(8), ctx->GetU64(0));
                ctx->SetS32(4, 1);
                ctx->SetS32(8, (int)(ctx->GetS32(8) + 8));
                ctx->SetU64(3, (ulong)(ctx->GetU64(3) << 16));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(8), ctx->GetU64(2));
                ctx->SetU64(5, (ulong)(ctx->GetU64(21) << 32));
                ctx->SetS32(8, (int)(ctx->GetS32(8) + 8));
                // Packs register 18 into bits 0–15, register 17 into bits 16–31 and the scaled
                // float integer into bits 32 and up; register 20, register 19 and that integer are
                // packed the same way below.
                ctx->SetU64(3, (ulong)(ctx->GetU64(18) | ctx->GetU64(3)));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(8), ctx->GetU64(4));
                ctx->SetU64(3, (ulong)(ctx->GetU64(3) | ctx->GetU64(5)));
                ctx->SetS32(8, (int)(ctx->GetS32(8) + 8));
                ctx->SetU64(2, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(8), ctx->GetU64(3));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 16));
                ctx->SetS32(8, (int)(ctx->GetS32(8) + 8));
                // Register 3 is set to 13 before the store, so this slot receives the constant,
                // not the packed word just built.
                ctx->SetS32(3, 13);
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(8), ctx->GetU64(3));
                ctx->SetU64(2, (ulong)(ctx->GetU64(20) | ctx->GetU64(2)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) | ctx->GetU64(5)));
                ctx->SetS32(8, (int)(ctx->GetS32(8) + 8));
                ctx->SetS32(3, 5);
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(8), ctx->GetU64(2));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(8) + 8u, ctx->GetU64(3));
                // The 16-byte trailer after the block takes a constant first word, zeros at +4 and
                // +8, and at +12 a global word shifted right by 3 and ORed with another constant.
                ctx->SetS32(5, 4849664);
                ctx->SetS32(3, 268435456);
                ctx->SetS32(6, 335544320);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16560u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                ctx->SetS32(4, (int)((uint)ctx->GetU32(4) >> 3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                ctx->SetU64(4, (ulong)(ctx->GetU64(4) | ctx->GetU64(6)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 16));
                // The cursor advances past the trailer, 144 bytes beyond where this block began.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
            }

            // Register 16 is restored here on the writing path; the early path restored it inside
            // its own branch.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        }

        // Both paths then restore registers 17 through 23 and 31 from the frame before the frame
        // is popped.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
        // Control goes back through the dispatcher with the restored register 31 as the return
        // target.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
