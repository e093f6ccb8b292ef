/*
 * Seven routines that operate on emulated processor registers held in ctx and on the emulated
 * memory in ram; register 29 serves as the stack pointer, 31 as the return address, and register 0
 * reads as zero. Each routine first asks RuntimeDispatcher.CheckEntry and returns at once if it
 * answers true. Non-leaf routines save register 31 on the stack, set it to the address after the
 * call before each direct call, and reload it afterwards. Every routine ends with
 * RuntimeDispatcher.OnReturn. Several routines read a pointer stored at offset 400 of the object
 * passed in register 4 and use fields of the structure it points to.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Either advances two floats of the object in register 4 and then calls sub_003E7CE0, or
    /// resets the 48-byte block at object+80, depending on the sign of a word in the structure at
    /// object+400.
    /// </summary>
    public static void sub_003E7A08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E7A08, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 400));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 76));
        bool b000 = ctx->GetS64(2) >= 0;
        // Register 4 is set before the branch, so on both paths it points at object+80. That makes
        // it the block written on the reset path and the first argument passed to sub_003E7CE0.
        ctx->SetS32(4, ctx->GetS32(3) + 80);
        if (!b000)
        {
            // Negative case: the incoming F[12] scales the words at +60 and +64 of the structure.
            // The products are added to the floats at object+376 and object+380, which are then
            // stored back. For example, 2.0 times 0.5 added to 3.0 stores 4.0.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 60));
            ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 376));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 380));
            ctx->F[14] = Ps2Float.Add(ctx->F[14], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 376, ctx->GetFpuBits(14));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 64));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
            ctx->F[13] = Ps2Float.Add(ctx->F[13], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 380, ctx->GetFpuBits(13));
            // F[12] is reused as an argument: it is loaded from structure+56 and negated before
            // the call, so sub_003E7CE0 receives the negated value.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56));
            ctx->SetU64(31, 4094552);
            ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
            sub_003E7CE0(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            // 1065353216 is the IEEE single bit pattern of 1.0. Of the twelve words at object+80,
            // the ones at byte offsets 0, 20 and 40 get 1.0 and the other nine get zero, an
            // identity pattern in three rows of four floats.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 80, ctx->GetFpuBits(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Saves registers 16–18 in 128-bit stack slots and chains four calls. Each call's result in
    /// register 2 feeds the next call as its first argument or is kept in a global word.
    /// </summary>
    public static void sub_003E7AA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E7AA8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 666);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetS32(17, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetS32(16, 5767168);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(18, 4849664);
        ctx->SetU64(31, 4094676);
        // 4294966800u wraps modulo 2^32, so this stores 666 in the word 496 bytes below the base
        // held in register 17. The value is read back later as the fifth argument.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294966800u, ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        // Second call's arguments: 458752 | 52736, then 64, then two zeros. The first argument is
        // the previous call's result.
        ctx->SetS32(5, 458752);
        ctx->SetS32(6, 64);
        ctx->SetU64(5, ctx->GetU64(5) | 52736);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4094704);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        // The result is kept 19728 bytes below the base in register 16 because register 2 is
        // overwritten by the next call. It is reloaded as the third argument of sub_003DF7A0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294947568u, ctx->GetU32(2));
        ctx->SetU64(31, 4094716);
        ctx->SetS32(4, 28);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294947568u));
        ctx->SetS32(5, 5242880);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294966800u));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + -1904);
        ctx->SetU64(31, 4094744);
        ctx->SetS32(7, 768);
        sub_003DF7A0(ctx, ram);
        // The final result is stored 500 bytes below the base in register 18, next to the 666 slot
        // at −496.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294966796u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adjusts two flag words of the object in register 4. At +320 it clears bit 1 with mask −3 and
    /// sets bit 9 (512). At +336 it sets bits 2 and 11 (2052); for example, 3 at +320 becomes 513.
    /// </summary>
    public static void sub_003E7B38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E7B38, ctx, ram)) return;
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 320));
        ctx->SetS32(4, -3);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 336));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 400));
        ctx->SetU64(2, ctx->GetU64(2) | 512);
        ctx->SetU64(3, ctx->GetU64(3) | 2052);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 336, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 320, ctx->GetU32(2));
        // The halfword at structure+68 is sign-extended, so only values 0 to 32767 are copied to
        // object+356, and negative ones leave that field unchanged.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 68));
        if (ctx->GetS64(2) >= 0)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 356, ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns a float in F[0]. The base is the structure's +160 field times (floor of field0 ×
    /// field164 + 1). The whole-number part of the product truncates toward zero. For example, 2.5
    /// × 2 = 5, 5 + 1 = 6, and a +160 field of 10 gives 60.
    /// </summary>
    public static void sub_003E7B78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E7B78, ctx, ram)) return;
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 400));
        ctx->SetS32(4, 536870912);
        // Register 5 becomes register 5 + register 6 × 32 + 208, the address of a 32-byte entry
        // selected by the index in register 6. It is read only when the flag is set.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 5);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(6, ctx->GetS32(6) + 208);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 72));
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 160));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        // Bit 29 (536870912) of the structure's +72 word decides whether the base is reduced by a
        // term taken from that entry.
        bool b000 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        if (!b000)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // The low 12 bits of the entry's first word are converted to float. Because of the
            // 4095 mask, this value is never negative.
            ctx->SetU64(3, ctx->GetU64(2) & 4095);
            bool b001 = ctx->GetS64(3) < 0;
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            if (!b001)
            {
                ctx->SetFpuBits(0, ctx->GetU32(3));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            }
            else
            {
                ctx->SetS32(3, (int)(ctx->GetU32(3) >> 1));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
            }
            // The constant is built in two steps as a float bit pattern and scales the 12-bit
            // count. The result, times field164, is cut to its whole part. F[3] keeps only the
            // leftover, F[3] − field160 × that whole part, and this is subtracted from the base.
            ctx->SetS32(1, 964689920);
            ctx->SetU64(1, ctx->GetU64(1) | 2049);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 400));
            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 160));
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(2, (int)ctx->GetFpuBits(1));
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[3]);
        }
        ctx->SetFpuBits(0, ctx->GetU32(0));
        // Register 0 is copied as +0.0, so a negative result is clamped to zero before being
        // placed in F[0].
        ctx->F[4] = Ps2Float.Max(ctx->F[4], ctx->F[0]);
        ctx->SetFpuBits(0, ctx->GetFpuBits(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards its argument registers to sub_003E8850 unchanged and preserves the return address
    /// around the call.
    /// </summary>
    public static void sub_003E7C60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E7C60, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4095088);
        sub_003E8850(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls through the function pointer at +28 of the table whose address is the first word of
    /// the object in register 5. The table's signed halfword at +24 is added to the object address
    /// to form the first argument, and the original register 4 becomes the second. A −8 halfword
    /// passes the object address minus 8.
    /// </summary>
    public static void sub_003E7C80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E7C80, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint func_ptr_000 = ctx->GetU32(2);
        ctx->SetU64(31, 4095140);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(func_ptr_000, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the address 5242880 − 1824 at object+324 unconditionally. Then, only when bit 0 of
    /// register 5 is set, it calls sub_003C0480 with the same object and register 5 reduced to 1.
    /// </summary>
    public static void sub_003E7CB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E7CB0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -1824);
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        bool b000 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 324, ctx->GetU32(2));
        if (!b000)
        {
            ctx->SetU64(31, 4095188);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
