/*
 * Works on the object whose address arrives in register 4, but only when the word at its offset
 * 400 is nonzero. A constant scale is applied to a stack copy of the three floats at offset 452,
 * which goes to an indirect call, and to the float at offset 388 in place. Two 3-float vectors are
 * then built on the stack, weighted by two constants and summed, and the sum is handed to
 * sub_003455A0. The offset-400 object, kept in register 18, also supplies the table for a second
 * pair of indirect calls. Registers 16–18, 31 and FPU register 20 are saved in a 176-byte frame
 * and restored before OnReturn; register 2 returns 1, or 0 when the offset-400 word is zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0015B010(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns at once without touching the frame or
        // register 2.
        if (RuntimeDispatcher.CheckEntry(0x0015B010u, ctx, ram)) return;
        // Register 29 is the stack pointer: 176 bytes are reserved, with saves at +96 (register
        // 31), +112, +128 and +144 (128-bit registers 18, 17, 16) and +160 (FPU register 20), and
        // +0..+95 is scratch.
        ctx->SetS32(29, (int)(unchecked(ctx->GetS32(29) + -176)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + 0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400u));
        // b is true when the word at offset 400 is zero; then only the else branch runs and 0 is
        // returned.
        bool b = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(unchecked(ctx->GetS32(17) + 452)));
        if (!b)
        {
            // The upper and lower 16 bits are combined into one 32-bit pattern, moved into FPU
            // register 20 and used as the factor for the next four multiplications.
            ctx->SetS32(1, unchecked(0x3F660000));
            ctx->SetU64(1, ctx->GetU64(1) | 0x00006666u);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            // Register 2 points at object+452, so the floats at +452, +456 and +460 are scaled and
            // stored at sp+8, sp+4 and sp+0 in reverse order. Register 5 passes sp as the vector
            // argument of the first indirect call, and the fields at +452 themselves stay
            // unchanged.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetU64(5, ctx->GetU64(29) + 0);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 452u));
            ctx->F[0x02] = Ps2Float.Mul(ctx->F[0x02], ctx->F[0x14]);
            ctx->F[0x00] = Ps2Float.Mul(ctx->F[0x00], ctx->F[0x14]);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104u));
            ctx->F[0x01] = Ps2Float.Mul(ctx->F[0x01], ctx->F[0x14]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
            // The table at object+104 supplies a signed 16-bit adjustment at +208, added to the
            // object pointer for register 4, and the function address at +212.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 208u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 212u));
            uint target1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0015B080u);
            ctx->SetS32(4, (int)(unchecked(ctx->GetS32(17) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(target1, ctx, ram);
            // The float at offset 388 is scaled by the same factor and written back in place
            // before sub_00178D88 runs on the object.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 388u));
            ctx->SetU64(4, ctx->GetU64(17) + 0);
            ctx->F[0x00] = Ps2Float.Mul(ctx->F[0x00], ctx->F[0x14]);
            ctx->SetU64(31, 0x0015B094u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 388u, ctx->GetFpuBits(0));
            sub_00178D88(ctx, ram);
            // Copies the three floats at offset 1788 of the structure pointed to by object+4 into
            // sp+16..24. Register 3 is advanced to that block, so the later reads use +4 and +8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(2, unchecked(0x00510000));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
            ctx->SetS32(6, unchecked(0x00490000));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1788u));
            ctx->SetS32(6, (int)(unchecked(ctx->GetS32(6) + 8176)));
            ctx->SetS32(3, (int)(unchecked(ctx->GetS32(3) + 1788)));
            ctx->SetS32(16, (int)(unchecked(ctx->GetS32(29) + 32)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
            // The word at offset 60 of the structure found through 0x00510000+20136 selects a
            // 4-byte entry, counting from 1, in the table at 0x00490000+8176. A value of 3, for
            // example, gives index 2 and byte offset 8. The entry goes into FPU register 20,
            // replacing the scale factor, which is no longer needed.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
            ctx->SetS32(3, (int)(unchecked(ctx->GetS32(3) + -1)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 176u));
            ctx->SetS32(3, (int)(unchecked((int)(ctx->GetU32(3) << 2))));
            ctx->SetS32(3, (int)(unchecked(ctx->GetS32(3) + ctx->GetS32(6))));
            // The second call runs on the offset-400 object through its table at +80 (adjustment
            // at +176, function at +180). Its result then supplies the table for the third call
            // (+448/+452), which gets sp+32 in register 4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 180u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint target2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0015B0F0u);
            ctx->SetS32(4, (int)(unchecked(ctx->GetS32(18) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(target2, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(4, ctx->GetU64(16) + 0);
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 448u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 452u));
            uint target3 = ctx->GetU32(6);
            ctx->SetU64(31, 0x0015B108u);
            ctx->SetS32(5, (int)(unchecked(ctx->GetS32(2) + ctx->GetS32(5))));
            RuntimeDispatcher.CallIndirect(target3, ctx, ram);
            // With weights A (this constant) and B (the one loaded into FPU register 3), the frame
            // gets A times the sp+16 vector at sp+64..72, B times the sp+32 vector at sp+80..88,
            // and their sum at sp+48..56.
            ctx->SetS32(1, unchecked(0x3F400000));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(5, (int)(unchecked(ctx->GetS32(29) + 48)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetS32(1, unchecked(0x3E800000));
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->F[0x01] = Ps2Float.Mul(ctx->F[0x01], ctx->F[0x00]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->F[0x02] = Ps2Float.Mul(ctx->F[0x02], ctx->F[0x00]);
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->F[0x07] = Ps2Float.Mul(ctx->F[0x14], ctx->F[0x03]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            ctx->F[0x04] = Ps2Float.Mul(ctx->F[0x04], ctx->F[0x00]);
            ctx->F[0x06] = Ps2Float.Mul(ctx->F[0x06], ctx->F[0x03]);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->F[0x05] = Ps2Float.Mul(ctx->F[0x05], ctx->F[0x03]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
            ctx->F[0x00] = Ps2Float.Add(ctx->F[0x04], ctx->F[0x07]);
            ctx->F[0x01] = Ps2Float.Add(ctx->F[0x01], ctx->F[0x06]);
            // Storing FPU register 20 at sp+40 makes the table entry the third component of the
            // sp+32 vector, matching the product in FPU register 7 that feeds sp+56 and sp+88.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(20));
            ctx->F[0x02] = Ps2Float.Add(ctx->F[0x02], ctx->F[0x05]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(5));
            // sub_003455A0 receives the word at object+4 in register 4 and the summed vector at
            // sp+48 in register 5, both set earlier.
            ctx->SetU64(31, 0x0015B184u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(7));
            sub_003455A0(ctx, ram);
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, 0);
        }
        // Restores registers from the entry offsets before adding 176 back to the stack pointer,
        // so FPU register 20 regains the caller's value although the body overwrote it twice.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetS32(29, (int)(unchecked(ctx->GetS32(29) + 176)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
