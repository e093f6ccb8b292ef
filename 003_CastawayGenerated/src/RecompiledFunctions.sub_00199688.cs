/*
 * Works on a structure whose address arrives in register 4, with a second block 32 bytes into it.
 * When bit 0 of the structure's word at offset 4 is clear, it only saves and restores registers.
 * Otherwise it builds two corner pairs on the stack from the floats at offsets 36 and 40, widened
 * by the block's fields at 12 and 16 as flag bits 0x10, 0x20, 0x1 and 0x8 (offset 56) choose. It
 * then hands them to sub_00198EB8. When bit 2 of that word is set, the float at block offset 52 is
 * replaced by a scaled value around that call and put back afterwards.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>0x00199688</summary>
    public static void sub_00199688(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher has dealt with this entry, so the method leaves
        // before reserving its frame or changing any register.
        if (RuntimeDispatcher.CheckEntry(0x00199688, ctx, ram)) return;
        // Reserves a 144-byte frame at register 29. Registers 16 to 19, 31 and FPU 20 and 21 are
        // saved in it and restored together at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        // Register 17 keeps the structure address and register 19 keeps the incoming register 5,
        // since the calls below reuse registers 4 and 5.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(21));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(20));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(2, ctx->GetU64(3) & 0x0001UL);
        bool skip = ctx->GetU64(2) == ctx->GetU64(0);
        // Keeps the incoming FPU 12 in FPU 21, because FPU 12 is overwritten before the main call,
        // where this value is passed on as FPU 13.
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        if (!skip)
        {
            // Register 16 becomes the block address, structure plus 32. Every later offset such as
            // 12, 16, 24, 52 and 56 is relative to it.
            ctx->SetS32(2, ctx->GetS32(17) + 32);
            // After the shift, bit 0 of register 3 tests bit 2 of the word read above.
            ctx->SetS32(3, ctx->GetS32(3) >> 2);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // FPU 20 keeps the block's original float at 52 so it can be written back after the
            // main call.
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
            ctx->SetU64(3, ctx->GetU64(3) & 0x0001UL);
            bool noScale = ctx->GetU64(3) == ctx->GetU64(0);
            // The structure's word at 108 is kept in register 18. It is compared with 7 below and
            // passed back to sub_00199880 at the end.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 108u));
            if (!noScale)
            {
                // The two halves make one 32-bit float constant. The product with the saved
                // offset-52 value is stored in its place for the following call.
                ctx->SetS32(1, 0x3F960000);
                ctx->SetU64(1, ctx->GetU64(1) | 0xC8B4UL);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->F[0] = Mul(ctx->F[20], ctx->F[0]);
                ctx->SetU64(31, 0x001996F8UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetFpuBits(0));
                sub_0019BF00(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetS32(3, 7);
                // Sets bit 1 of the structure's word at offset 4 after the call and writes it
                // back.
                ctx->SetU64(2, ctx->GetU64(2) | 0x0002UL);
                bool sameState = ctx->GetU64(18) == ctx->GetU64(3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                // sub_00199880 is called with 9 in register 5 only when the kept value at 108 is
                // not already 7.
                if (!sameState)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00199718UL);
                    ctx->SetS32(5, 9);
                    sub_00199880(ctx, ram);
                }
            }
            // Stack slots 0 and 16 both start as the float at offset 36, and slots 4 and 20 as the
            // float at 40. The flag tests then widen one side of each pair.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            ctx->SetS32(3, ctx->GetS32(17) + 36);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            ctx->SetU64(2, ctx->GetU64(2) & 0x0010UL);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            bool flag10 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
            // With flag 0x10 clear, slot 16 becomes x plus the offset-12 field times the constant;
            // with it set, slot 0 becomes x minus that amount. For example, x = 10 and a field of
            // 4 give 10 + 4k or 10 − 4k, where k is the constant.
            if (!flag10)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetS32(1, 0x3F000000);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[0] = Mul(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Add(ctx->F[2], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
            }
            else
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetS32(1, 0x3F000000);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[0] = Mul(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Sub(ctx->F[2], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
            ctx->SetU64(2, ctx->GetU64(2) & 0x0020UL);
            bool flag20 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            // Same rule for the second coordinate. The offset-16 field goes into slot 20 when flag
            // 0x20 is clear, or out of slot 4 when it is set.
            if (!flag20)
            {
                ctx->SetS32(1, 0x3F000000);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->F[0] = Mul(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Add(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
            }
            else
            {
                ctx->SetS32(1, 0x3F000000);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->F[0] = Mul(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Sub(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetU64(2, ctx->GetU64(2) & 0x0001UL);
            // Slots 32 and 36 form the pair passed to sub_00198EB8. By default they are slots 0
            // and 4. Flag 0x1 clear swaps in slot 16, and flag 0x8 set swaps in slot 20.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
            bool flag1 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
            if (!flag1)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
            ctx->SetU64(2, ctx->GetU64(2) & 0x0008UL);
            bool noFlag8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            if (!noFlag8)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
            }
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetFpuBits(13, ctx->GetFpuBits(21));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // FPU 12 is computed as slot 4 plus the block's field at 16 minus its field at 24.
            // Register 4 holds the block, register 5 the saved incoming register 5, and register 6
            // the address of slots 32 and 36.
            ctx->F[12] = Add(ctx->F[12], ctx->F[0]);
            ctx->SetS32(6, ctx->GetS32(29) + 32);
            // Register 31 is set to the resume address before each call, as this method itself
            // returns through register 31.
            ctx->SetU64(31, 0x00199824UL);
            ctx->F[12] = Sub(ctx->F[12], ctx->F[1]);
            sub_00198EB8(ctx, ram);
            // The word is read again after the call rather than reused from register 3.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(2) & 0x0001UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Puts back the offset-52 value kept in FPU 20, then calls sub_00199880 with the
                // value kept from offset 108 in register 5.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetFpuBits(20));
                ctx->SetU64(31, 0x00199844UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0019BF00(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) | 0x0002UL);
                ctx->SetU64(31, 0x0019985CUL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                sub_00199880(ctx, ram);
            }
        }
        // Restores the registers saved on entry; register 31 supplies the address handed to
        // OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
