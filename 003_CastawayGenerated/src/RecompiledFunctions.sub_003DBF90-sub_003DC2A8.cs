/*
 * Recompiled routines that run on an emulated PS2 register file (CpuContext) and RAM under the
 * MIPS calling convention: arguments in registers 4 and 5 and float registers 12 and up, results
 * in register 2 or float register 0, register 29 as stack pointer and register 31 as return
 * address. Each routine first asks RuntimeDispatcher.CheckEntry about its own address and exits at
 * once when that reports true, and each ends by handing register 31 to OnReturn. Two routines fill
 * a 64-byte block of sixteen floats at the address in register 4 from float arguments. One steps a
 * seed word in RAM and returns a float, and one calls three helpers around a stack buffer. The
 * rest store a word, read back a field or return zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Keeps the pointer from register 4 in register 16 across three calls. sub_003C7F50 gets it
    /// unchanged. sub_0011D0B8 gets the 64-byte area at the new stack pointer as first argument and
    /// the pointer as second, and sub_003C7878 gets the same two the other way round. The same
    /// pointer is returned in register 2. The 96-byte frame keeps register 16 as a full 128-bit
    /// value at offset 80 and the return address at offset 64.
    /// </summary>
    public static unsafe void sub_003DBF90(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the whole body is skipped and
        // no stack or register change happens.
        if (RuntimeDispatcher.CheckEntry(0x003DBF90u, ctx, ram)) return;
        ctx->SetS32(29,ctx->GetS32(29) + ( -96 ));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU64(31));
        // Register 31 is set before each call to the address after it, so the callee's OnReturn
        // gets that return point. The caller's own value is reloaded from the frame before this
        // routine returns.
        ctx->SetU64(31,0x003DBFA4ul);
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        sub_003C7F50(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31,0x003DBFB0ul);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0011D0B8(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31,0x003DBFBCul);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003C7878(ctx, ram);
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 64u))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80u))));
        ctx->SetS32(29,ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds a 16-float block at the address in register 4 from float arguments 12 to 15 and
    /// returns that address. Float 12 is scaled by a constant and by 0.5, then passed to
    /// sub_0035D600 and to sub_0035D7F0; the first result divided by the second gives a value s.
    /// Float registers 20 to 24 and register 16 are saved in the 80-byte frame because they carry
    /// values across the two calls.
    /// </summary>
    public static unsafe void sub_003DBFD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DBFD0u, ctx, ram)) return;
        ctx->SetS32(29,ctx->GetS32(29) + ( -80 ));
        // A float constant's bit pattern is built in two halves, the upper half from this
        // immediate and the lower half from the OR, and then moved into float register 0.
        ctx->SetS32(1,1015939072);
        ctx->SetU64(1, (ctx->GetU64(1) | 64054ul));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetFpuBits(20));
        ctx->F[20] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        // 1056964608 is the bit pattern of 0.5f, so F20 ends up as float 12 times the constant
        // times 0.5.
        ctx->SetS32(1,1056964608);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetFpuBits(24));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 56u), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40u), ctx->GetFpuBits(21));
        // Float arguments 15, 14 and 13 are moved into saved registers 23, 21 and 24, so that they
        // survive both calls.
        ctx->SetFpuBits(23, ctx->GetFpuBits(15));
        ctx->SetFpuBits(21, ctx->GetFpuBits(14));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetFpuBits(22));
        ctx->SetFpuBits(24, ctx->GetFpuBits(13));
        ctx->SetU64(31,0x003DC024ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        sub_0035D600(ctx, ram);
        // F12 is reloaded with the same scaled value in case the first call changed it. F22 keeps
        // the first call's result.
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetU64(31,0x003DC030ul);
        ctx->SetFpuBits(22, ctx->GetFpuBits(0));
        sub_0035D7F0(ctx, ram);
        // s is the result of sub_0035D600 divided by the result of sub_0035D7F0. Offset 20 gets s,
        // and offset 0 gets s divided by float 13.
        ctx->F[22] = Ps2Float.Div(ctx->F[22], ctx->F[0]);
        ctx->SetS32(1,-1082130432);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // With n = float 14 and f = float 15, F0 becomes 2n, F2 becomes n - f and F21 becomes n +
        // f. Later, (n + f)/(n - f) goes to offset 40 and 2nf/(n - f) goes to offset 56. Example:
        // n = 1 and f = 3 give n - f = -2, so offset 40 gets -2 and offset 56 gets -3.
        ctx->F[0] = Ps2Float.Add(ctx->F[21], ctx->F[21]);
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->F[2] = Ps2Float.Sub(ctx->F[21], ctx->F[23]);
        // Offset 44 gets -1.0 from F1. Every offset without a computed value is written from
        // register 0, which reads as zero.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 44u), ctx->GetFpuBits(1));
        ctx->F[21] = Ps2Float.Add(ctx->F[21], ctx->F[23]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(0));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[23]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(0));
        ctx->F[24] = Ps2Float.Div(ctx->F[22], ctx->F[24]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20u), ctx->GetFpuBits(22));
        ctx->F[21] = Ps2Float.Div(ctx->F[21], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16u), ctx->GetU32(0));
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 40u), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 56u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 48u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 52u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 60u), ctx->GetU32(0));
        // Register 16, the return address and floats 20 to 24 are restored from the frame before
        // the 80 bytes are released. Register 2 still holds the block address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u))));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 64u))));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 56u))));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 48u))));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 40u))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
        ctx->SetS32(29,ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// A leaf routine that fills the 16-float block at register 4 from three pairs of float
    /// arguments (a, b): (12,13), (14,15) and (16,17). Offsets 0 and 20 get 2/(b - a) for the first
    /// two pairs, and offset 40 gets -2/(b - a) for the third. Offsets 48, 52 and 56 get -(b +
    /// a)/(b - a) for the three pairs in turn. Offset 60 gets 1.0 and every other entry gets zero.
    /// Example: a = -1 and b = 1 give 1 at offset 0 and 0 at offset 48. The address is returned in
    /// register 2.
    /// </summary>
    public static unsafe void sub_003DC0D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC0D8u, ctx, ram)) return;
        // The sums are taken first because floats 13, 15 and 17 are overwritten with the
        // differences below, and the caller gets them back in that changed form.
        ctx->F[2] = Ps2Float.Add(ctx->F[15], ctx->F[14]);
        // 1073741824 and -1073741824 are the bit patterns of 2.0f and -2.0f, and 1065353216 is the
        // bit pattern of 1.0f.
        ctx->SetS32(1,1073741824);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->F[3] = Ps2Float.Add(ctx->F[13], ctx->F[12]);
        ctx->SetS32(1,-1073741824);
        ctx->SetFpuBits(5, ctx->GetU32(1));
        ctx->F[1] = Ps2Float.Add(ctx->F[17], ctx->F[16]);
        ctx->SetS32(1,1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->F[15] = Ps2Float.Sub(ctx->F[15], ctx->F[14]);
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 60u), ctx->GetFpuBits(0));
        ctx->F[13] = Ps2Float.Sub(ctx->F[13], ctx->F[12]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), ctx->GetU32(0));
        ctx->F[17] = Ps2Float.Sub(ctx->F[17], ctx->F[16]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), ctx->GetU32(0));
        ctx->F[3] = Ps2Float.Neg(ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 12u), ctx->GetU32(0));
        ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 16u), ctx->GetU32(0));
        ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[15]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 24u), ctx->GetU32(0));
        ctx->F[15] = Ps2Float.Div(ctx->F[4], ctx->F[15]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 28u), ctx->GetU32(0));
        ctx->F[3] = Ps2Float.Div(ctx->F[3], ctx->F[13]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 32u), ctx->GetU32(0));
        ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[17]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 36u), ctx->GetU32(0));
        ctx->F[5] = Ps2Float.Div(ctx->F[5], ctx->F[17]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 44u), ctx->GetU32(0));
        ctx->F[4] = Ps2Float.Div(ctx->F[4], ctx->F[13]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 52u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 20u), ctx->GetFpuBits(15));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 48u), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 56u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 40u), ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0u), ctx->GetFpuBits(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Steps a 32-bit seed at a fixed RAM address, 4849664 plus the wrapped unsigned offset, which
    /// is 752 below it. The step is seed = seed * m + 12347, keeping only the low 32 bits of the
    /// product. The new seed is stored back and returned in register 2. Bits 16 to 30 of the new
    /// seed give v in the range 0 to 32767, and float 0 returns v * 2^-15 * 2 - 1. Example: v =
    /// 16384 gives 0, v = 0 gives -1.0 and v = 32767 gives just under 1.0.
    /// </summary>
    public static unsafe void sub_003DC1A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC1A8u, ctx, ram)) return;
        ctx->SetS32(4,4849664);
        // The multiplier m is built in two halves: the upper half from this immediate and the
        // lower half from the OR below.
        ctx->SetS32(3,1103495168);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 4294966544u))));
        ctx->SetU64(3, (ctx->GetU64(3) | 20079ul));
        var __mult = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        // LO and HI get the low and high 32 bits of the 64-bit product, each sign-extended, as a
        // MIPS mult leaves them.
        ctx->LO = (ulong)(int)__mult;
        ctx->HI = (ulong)(int)(__mult >> 32);
        ctx->SetS32(2,((int)(__mult)));
        ctx->SetS32(2,ctx->GetS32(2) + 12347);
        // A logical shift by 16 followed by a mask with 32767 keeps 15 bits, so register 3 lies in
        // the range 0 to 32767.
        ctx->SetS32(5,(((int)(ctx->GetU32(2))) >>> ((int)(16))));
        ctx->SetU64(3, (ctx->GetU64(5) & 32767ul));
        bool __cond_20079 = (ctx->GetS64(3) < 0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4294966544u), ctx->GetU32(2));
        if (!__cond_20079)
        {
        ctx->SetFpuBits(2, ctx->GetU32(3));
        ctx->F[2] = Ps2Float.CvtSW(((int)ctx->GetFpuBits(2)));
        }
        else
        {
        ctx->SetU64(2, (ctx->GetU64(5) & 1ul));
        ctx->SetS32(3,(((int)(ctx->GetU32(3))) >>> ((int)(1))));
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
        ctx->SetFpuBits(2, ctx->GetU32(2));
        ctx->F[2] = Ps2Float.CvtSW(((int)ctx->GetFpuBits(2)));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
        }
        // 939524096 is the bit pattern of 2^-15 and 1065353216 that of 1.0f, so F0 becomes v times
        // 2^-15, doubled, minus 1.
        ctx->SetS32(1,939524096);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(1,1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores a fixed word, 5242880 - 6160, at offset 24 of the object in register 4. It then calls
    /// sub_003C0480 only when bit 0 of register 5 is set, passing the same object and register 5
    /// reduced to 1. When no call is made, register 2 still holds the stored word on return.
    /// </summary>
    public static unsafe void sub_003DC220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC220u, ctx, ram)) return;
        // The 16-byte frame keeps the return address, which is overwritten when register 31 is set
        // for the call.
        ctx->SetS32(29,ctx->GetS32(29) + ( -16 ));
        ctx->SetS32(2,5242880);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetS32(2,ctx->GetS32(2) + ( -6160 ));
        // Only bit 0 of the second argument counts: 1 and 3 make the call, while 0 and 2 skip it.
        ctx->SetU64(5, (ctx->GetU64(5) & 1ul));
        bool __cond_18518 = (ctx->GetU64(5) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 24u), ctx->GetU32(2));
       if(!(__cond_18518))
        {
        ctx->SetU64(31,0x003DC244ul);
        sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u))));
        ctx->SetS32(29,ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the 32-bit word at offset 32 of the object in register 4, sign-extended into
    /// register 2.
    /// </summary>
    public static unsafe void sub_003DC250(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC250u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 32u))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns register 0 added to itself in register 2. MIPS register 0 reads as zero, so the
    /// result is 0.
    /// </summary>
    public static unsafe void sub_003DC258(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC258u, ctx, ram)) return;
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the same steps as sub_003DC220 at its own address. It stores the same word at offset
    /// 24 and calls sub_003C0480 only when bit 0 of register 5 is set.
    /// </summary>
    public static unsafe void sub_003DC260(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC260u, ctx, ram)) return;
        ctx->SetS32(29,ctx->GetS32(29) + ( -16 ));
        ctx->SetS32(2,5242880);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetS32(2,ctx->GetS32(2) + ( -6160 ));
        ctx->SetU64(5, (ctx->GetU64(5) & 1ul));
        bool __cond_18518 = (ctx->GetU64(5) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 24u), ctx->GetU32(2));
       if(!(__cond_18518))
        {
        ctx->SetU64(31,0x003DC284ul);
        sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u))));
        ctx->SetS32(29,ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does the same read as sub_003DC250: the word at offset 32 of the object in register 4.
    /// </summary>
    public static unsafe void sub_003DC290(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC290u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 32u))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 in register 2, like sub_003DC258.
    /// </summary>
    public static unsafe void sub_003DC298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC298u, ctx, ram)) return;
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at offset 28 of the object in register 4, sign-extended into register 2.
    /// </summary>
    public static unsafe void sub_003DC2A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC2A0u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(4) + 28u))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 in register 2.
    /// </summary>
    public static unsafe void sub_003DC2A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DC2A8u, ctx, ram)) return;
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
