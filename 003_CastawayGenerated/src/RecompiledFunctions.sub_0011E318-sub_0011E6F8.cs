/*
 * Six routines work on a shared CPU register context and emulated RAM, passing everything through
 * registers: integer arguments in registers 4 to 6, float arguments in F12 and F13, float results
 * in F0, register 29 as the stack pointer and register 31 as the return address handed to
 * RuntimeDispatcher.OnReturn. One routine wraps a float difference into a fixed range and zeroes
 * it against a threshold. Another builds a 2D offset from an object's array of integer pairs,
 * keeps a flag bit in step with it and reduces it to one float through helper calls. A third
 * passes an object field to sub_00403940 and clears it depending on an F0/F12 comparison, with a
 * separate entry that presets F0. The last two only load a constant into F0. Each routine first
 * asks RuntimeDispatcher.CheckEntry whether to skip its body; those with frames save registers on
 * the stack and restore them before returning.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and a float in F12, forms F12 minus the float at
    /// object offset 200, and wraps it into a range bounded by two constants. It returns that
    /// wrapped value in F0, or zero when sub_0035D6E8's result for it is below a threshold
    /// constant.
    /// </summary>
    public static void sub_0011E318(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the whole body is skipped, including the frame setup and
        // the return through OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x0011E318, ctx, ram)) return;

        // Opens a 32-byte frame, saving F20 at offset 16 and register 31 at offset 0, because F20
        // carries the working value across the call below and register 31 is overwritten before
        // it.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Float constants are built in register 1 as an upper half with the low 16 bits ORed in,
        // then moved bit-for-bit into the FPU; this one is the upper bound of the wrap range, kept
        // in F1.
        ctx->SetS32(1, 1078525952);
        ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 200));
        ctx->F[20] = Ps2Float.Sub(ctx->F[12], ctx->F[0]);
        // Downward wrap: while F20 exceeds the bound in F1, a step constant is subtracted. The
        // first subtraction comes before the loop because the test has already passed. Example: a
        // value 2.5 steps above the bound is reduced three times and ends half a step below it.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[20]);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
            while (true)
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[20]);
                if (!ctx->Cop1Condition) break;
                ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
            }
        }
        // The lower bound, a negative constant, goes into F0; the loop below mirrors the one
        // above, adding the step (now in F1) while F20 stays below this bound.
        ctx->SetS32(1, -1068957696);
        ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[1]);
            while (true)
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                if (!ctx->Cop1Condition) break;
                ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[1]);
            }
        }
        // Register 31 gets an address inside this routine's own span before the call; the caller's
        // return address is already on the stack. The wrapped value goes to sub_0035D6E8 in F12
        // and its result comes back in F0.
        ctx->SetU64(31, 1172432UL);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        sub_0035D6E8(ctx, ram);
        ctx->SetS32(1, 953221120);
        ctx->SetU64(1, ctx->GetU64(1) | 46871UL);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // The test is on the signed result rather than its magnitude, so any negative result also
        // takes the zeroing path. F0 is set to the wrapped value before the branch, which makes it
        // the default return.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(0, ctx->GetFpuBits(20));
        if (ctx->Cop1Condition)
        {
            {
                // Register 0 always reads as zero, so both F20 and the returned F0 become 0.0.
                ctx->SetFpuBits(20, ctx->GetU32(0));
                ctx->SetFpuBits(0, ctx->GetFpuBits(20));
            }
        }
        // Restores register 31 and F20 from the frame and pops it before returning through
        // OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes an object pointer in register 4, copied to register 16, which is saved in the frame,
    /// and returns a float in F0. It forms a 2D offset (x at stack offset 0, y at 4) from 8-byte
    /// integer pairs reached through the pointer at object offset 152, sets or clears bit
    /// 0x20000000 of the flag word at offset 1708, and returns either the float at offset 200 or a
    /// value computed from the offset.
    /// </summary>
    public static void sub_0011E410(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011E410, ctx, ram)) return;

        // 48-byte frame: the full 128-bit register 16 is saved at offset 32 and register 31 at 16,
        // leaving offsets 0 and 4 for the offset components.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160));
        // The index at offset 160 picks the case; at index 0 the offset is pair 1 minus pair 0 and
        // the flag bit is always set.
        if (ctx->GetU64(7) == ctx->GetU64(0))
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152));
            ctx->SetS32(2, 536870912);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            // The flag update is computed here but stored only after the second pair is read.
            ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            // The integer difference is moved into F0 as raw bits and CvtSW converts it to float.
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(5));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
        }
        else
        {
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152));
            // For index n, (n-1)*8 and n*8 are the byte offsets of the previous and current pairs;
            // n = 3 gives 16 and 24, so x = pair[3].x - pair[2].x.
            ctx->SetS32(5, ctx->GetS32(7) + -1);
            ctx->SetS32(5, (int)ctx->GetU32(5) << 3);
            ctx->SetS32(7, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
            ctx->SetFpuBits(0, ctx->GetU32(3));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
            // Calls a routine found through the pointer in the object's first word: the target
            // comes from offset 532, and register 4 is the object pointer plus the signed 16-bit
            // value at offset 528. Its integer result in register 2 decides what follows.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 528));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 532));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 1172724UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // A zero result keeps the offset from the previous pair and leaves the flag word
            // untouched.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                // Length of the offset, sqrt(x*x + y*y); x = 3, y = 4 gives 5. When it is not
                // greater than the constant in F1, the flag bit is set.
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                ctx->SetS32(1, 1084227584);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
                    ctx->SetS32(3, 536870912);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(2));
                }
                else
                {
                    // Otherwise the offset is recomputed from the float point at offsets 168 and
                    // 172 to the current pair, and the flag word is ANDed with a mask that clears
                    // the same bit the other paths set.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152));
                    ctx->SetS32(4, -536936448);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160));
                    ctx->SetU64(4, ctx->GetU64(4) | 65535UL);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 3);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(3));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
                }
            }
        }
        // Both components are tested against an open interval between a negative constant in F2
        // and a positive constant in F1. Each nested test runs only if the previous one passed, so
        // Cop1Condition ends true only when x and y are both strictly inside it.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(1, -1165819904);
        ctx->SetU64(1, ctx->GetU64(1) | 4719UL);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
        // F12 takes y before the branch because the fallback path passes it on.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(1, 981663744);
            ctx->SetU64(1, ctx->GetU64(1) | 4719UL);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[12]);
                if (ctx->Cop1Condition)
                {
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[1]);
                }
            }
        }
        if (ctx->Cop1Condition)
        {
            // An offset inside the interval returns the float at object offset 200 without calling
            // any helper.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
        }
        else
        {
            // Otherwise sub_0035DAE0 receives -y in F12 and x in F13, and its F0 result becomes
            // the return value.
            ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
            ctx->SetU64(31, 1173012UL);
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            sub_0035DAE0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164));
            ctx->SetS32(2, 4);
            ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            // When the word at offset 164 equals 4, (result + constant) * constant is passed to
            // sub_0035D708 and its result times a third constant is returned instead.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(1, 1053360128);
                ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(1, 1067581440);
                ctx->SetU64(1, ctx->GetU64(1) | 63875UL);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                ctx->SetU64(31, 1173064UL);
                ctx->F[12] = Ps2Float.Mul(ctx->F[1], ctx->F[12]);
                sub_0035D708(ctx, ram);
                ctx->SetS32(1, 1061748736);
                ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            }
        }
        // The return value sits in F1 on every path and reaches F0 only as the frame is torn down.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetFpuBits(0, ctx->GetFpuBits(1));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Loads a threshold constant into F0, the same bits as the threshold in sub_0011E318, and
    /// continues straight into sub_0011E684, whose own CheckEntry test still runs.
    /// </summary>
    public static void sub_0011E678(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011E678, ctx, ram)) return;

        ctx->SetS32(1, 953221120);
        ctx->SetU64(1, ctx->GetU64(1) | 46871UL);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        sub_0011E684(ctx, ram);
    }
    /// <summary>
    /// Takes an object pointer in register 4 and floats in F0 and F12. It calls sub_00403940 with
    /// the word at offset 148 plus 924, the word at offset 1720 and zero. When F0 &lt;= F12 fails,
    /// F12 is passed as 0.0 and offset 1720 is cleared after the call.
    /// </summary>
    public static void sub_0011E684(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011E684, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // Cop1Condition is taken here, before the call, so it reflects the incoming F0 and F12.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[12]);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
            // Adding register 0 to itself sets the third argument to zero.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720));
            ctx->SetU64(31, 1173168UL);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_00403940(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720));
            // On this path F12 is passed as 0.0, while the other path passes the caller's F12
            // unchanged.
            ctx->SetFpuBits(12, ctx->GetU32(0));
            ctx->SetU64(31, 1173200UL);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_00403940(ctx, ram);
            // The clear happens after the call, so sub_00403940 still receives the old value of
            // offset 1720.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns a fixed float constant in F0, with no stack frame and only register 1 changed
    /// besides F0.
    /// </summary>
    public static void sub_0011E6E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011E6E8, ctx, ram)) return;

        ctx->SetS32(1, 1098907648);
        ctx->SetFpuBits(0, ctx->GetU32(1));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same as sub_0011E6E8 but with a different constant.
    /// </summary>
    public static void sub_0011E6F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011E6F8, ctx, ram)) return;

        ctx->SetS32(1, 1107296256);
        ctx->SetFpuBits(0, ctx->GetU32(1));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
