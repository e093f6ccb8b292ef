/*
 * Each method here carries out one guest routine at the address in its trailing comment, working
 * on the shared CpuContext registers and the guest RAM buffer. Every method first calls
 * RuntimeDispatcher.CheckEntry and returns at once if it answers true. Every completed path ends
 * with RuntimeDispatcher.OnReturn, which is passed register 31 as the return address. Register 29
 * serves as the stack pointer: methods that call others reserve a frame, save register 31 (plus
 * register 16 or FPU registers they reuse) and restore them before returning. Before each nested
 * call, register 31 is set to the address after the guest call site.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Stores the sum built in register 2 at [r4+4] and zero at [r4]. It calls sub_003C0480 only
    /// when bit 0 of register 5 is set. A 16-byte frame holds register 31 across that call.
    /// </summary>
    public static unsafe void sub_00123458(CpuContext* ctx, byte* ram) // 0x123458
    {
        if (RuntimeDispatcher.CheckEntry(0x123458u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 2 becomes 4849664 + 31392 = 4881056; sub_001237D0 builds its value from the
        // same base.
        ctx->SetS32(2, ctx->GetS32(2) + 31392);
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2));
        // The test is taken before the two stores, and both stores run on either path, so the
        // nested call sees [r4] and [r4+4] already written.
        bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        if (!isZero)
        {
            ctx->SetU64(31, 0x123480); // 0x123480
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads two floats at [r5] and [r5+4], scales both by the constant placed in F2, and truncates
    /// them to integers. It writes the pair as eight bytes to [r4]: the value from [r5] goes first
    /// and the value from [r5+4] goes at +4. Register 2 returns r4. The 16-byte frame is only
    /// scratch space, because no call is made.
    /// </summary>
    public static unsafe void sub_00123498(CpuContext* ctx, byte* ram) // 0x123498
    {
        if (RuntimeDispatcher.CheckEntry(0x123498u, ctx, ram))
            return;

        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(1, 1098907648);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
        ctx->SetS32(3, (int)ctx->GetFpuBits(2));
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        // The two integers are staged at sp and sp+4 so that one doubleword can be read back into
        // register 3.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
        // The left/right load pair and store pair move the eight bytes without needing [r4] to be
        // 8-byte aligned.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds 48 to the stack pointer and falls into sub_001234F0, which subtracts 48 again. The
    /// body's frame therefore starts at the stack pointer this entry received, instead of 48 bytes
    /// below it.
    /// </summary>
    public static unsafe void sub_001234E8(CpuContext* ctx, byte* ram) // 0x1234E8
    {
        if (RuntimeDispatcher.CheckEntry(0x1234E8u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_001234F0(ctx, ram);
    }

    /// <summary>
    /// Uses a 48-byte frame: F21 at +40, F20 at +32, the 128-bit register 16 at +16, and register
    /// 31 at +0. The incoming F12 and F13 are kept in F21 and F20. It calls sub_0035D600 with F12
    /// doubled from F14 and subtracts the F0 that call returns from a constant. The difference
    /// picks one of four F0 results. Only the first-above case writes memory, storing zero through
    /// the pointer taken from register 5.
    /// </summary>
    public static unsafe void sub_001234F0(CpuContext* ctx, byte* ram) // 0x1234F0
    {
        if (RuntimeDispatcher.CheckEntry(0x1234F0u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(21));
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->F[12] = Ps2Float.Add(ctx->F[14], ctx->F[14]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetFpuBits(20, ctx->GetFpuBits(13));
        ctx->SetU64(31, 0x123518);
        // Register 16 keeps the incoming r5 across the call. It is the address cleared when the
        // computed ratio exceeds the F1 constant.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_0035D600(ctx, ram);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050UL);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        // When the difference is not above the small F2 constant, the else branch returns a fixed
        // constant and skips the square root.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
            ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
            // F0 becomes F20 / sqrt(2·diff), and then F12 = F21 / F0. For example, with diff = 2,
            // F20 = 4 and F21 = 8, this gives F0 = 4/2 = 2 and F12 = 4.
            ctx->F[0] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(1, 1078525952);
            ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[12] = Ps2Float.Div(ctx->F[21], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[12]);
            bool notAbove = !ctx->Cop1Condition;
            // The result register takes F12 before branching, so the first-above path returns F12
            // unchanged.
            ctx->SetFpuBits(0, ctx->GetFpuBits(12));
            if (!notAbove)
            {
                // Register 0 is the integer zero register, so this stores 0 at [r16], not the
                // float in F0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            }
            else
            {
                // Below the F2 constant (now the second constant loaded here) the result is
                // clamped to it. Otherwise another constant is added to F12.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[2]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(0, ctx->GetFpuBits(2));
                }
                else
                {
                    ctx->SetS32(1, 1036779520);
                    ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Add(ctx->F[12], ctx->F[0]);
                }
            }
            // Register 16 is restored inside each branch. Both branches then share the epilogue
            // that reloads register 31, F21 and F20.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001235E8(CpuContext* ctx, byte* ram) // 0x1235E8
    {
        if (RuntimeDispatcher.CheckEntry(0x1235E8u, ctx, ram))
            return;

        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetS32(1, 1031798784);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Brings the float at [r4] into a band by repeatedly subtracting or adding the step constant
    /// held in F3. Each loop writes its final value back to [r4].
    /// </summary>
    public static unsafe void sub_00123618(CpuContext* ctx, byte* ram) // 0x123618
    {
        if (RuntimeDispatcher.CheckEntry(0x123618u, ctx, ram))
            return;

        ctx->SetS32(1, 1078525952);
        ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
        // Each do-while runs at least once, and it is entered only when the value is past a bound,
        // so a step is always needed. Subtraction continues while the upper constant is still less
        // than the result. On exit the value is at most that constant.
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            bool again;
            do
            {
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                again = ctx->Cop1Condition;
                ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            } while (again);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
            // Reloading F1 from the value just stored lets the lower-bound test below see the
            // adjusted value.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
        ctx->SetS32(1, -1068957696);
        ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        // Addition repeats while the result is less than or equal to the lower constant. On exit
        // the value is strictly above it.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[2]);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(1, 1086914560);
            ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            bool again;
            do
            {
                ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
                again = ctx->Cop1Condition;
                ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            } while (again);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4, kept in register 16, and returns a flag in register 2. It
    /// returns 0 unless the word at +96 equals 1. It returns 1 at once if the word at +100 is
    /// nonzero. Otherwise it fills +100 and +88 through three calls.
    /// </summary>
    public static unsafe void sub_001236C0(CpuContext* ctx, byte* ram) // 0x1236C0
    {
        if (RuntimeDispatcher.CheckEntry(0x1236C0u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
        bool isOne = ctx->GetU64(2) == ctx->GetU64(3);
        // Register 2 defaults to 0, which is the result whenever the +96 word is not 1.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (isOne)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100));
            bool isUnset = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (isUnset)
            {
                // Register 4 becomes 5767168 + 11704 = 5778872. Register 5 takes the word at +92
                // for the sub_0040D9C0 call.
                ctx->SetS32(4, 5767168);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92));
                ctx->SetU64(31, 0x1236FC);
                ctx->SetS32(4, ctx->GetS32(4) + 11704);
                sub_0040D9C0(ctx, ram);
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                // The lookup result is stored at +100 even when it is zero, so a zero result
                // leaves the slot unset for a later call.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100, ctx->GetU32(2));
                bool keepResult = false;
                if (!notFound)
                {
                    ctx->SetU64(31, 0x12370C);
                    sub_003E6F58(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x12371C);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    // The sub_003E6F58 result is passed in register 4, the stored +100 value in
                    // register 5, and the object in register 6. The returned pointer is saved at
                    // +88.
                    sub_003E7060(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    bool isNull = ctx->GetU64(5) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetU32(5));
                    if (!isNull)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 320));
                        ctx->SetS32(4, -3073);
                        ctx->SetS32(2, 1);
                        // The mask -3073 is ~0xC00, so this clears bits 10 and 11 of the word at
                        // [result+320] and keeps all others.
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 320, ctx->GetU32(3));
                        keepResult = true;
                    }
                }
                // Any failed call in the chain makes the return value 0, even though +100 or +88
                // may already have been written.
                if (!keepResult)
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initializes five consecutive words at r4 to 0, 0, 1, 0, 0 (offsets 0 to 16) and returns r4
    /// in register 2.
    /// </summary>
    public static unsafe void sub_00123768(CpuContext* ctx, byte* ram) // 0x123768
    {
        if (RuntimeDispatcher.CheckEntry(0x123768u, ctx, ram))
            return;

        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(2));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Replaces register 6 with the word at [r6+4]. It calls sub_00115BC8 only when that word is
    /// nonzero, leaving registers 4 and 5 as received. When the word is zero it returns 0 without
    /// calling.
    /// </summary>
    public static unsafe void sub_00123788(CpuContext* ctx, byte* ram) // 0x123788
    {
        if (RuntimeDispatcher.CheckEntry(0x123788u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        bool isNull = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isNull)
        {
            ctx->SetU64(31, 0x1237A4);
            sub_00115BC8(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds F12 to the float stored at [r5+8] in place.
    /// </summary>
    public static unsafe void sub_001237B8(CpuContext* ctx, byte* ram) // 0x1237B8
    {
        if (RuntimeDispatcher.CheckEntry(0x1237B8u, ctx, ram))
            return;

        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing beyond the dispatcher entry check and return.
    /// </summary>
    public static unsafe void sub_001237C8(CpuContext* ctx, byte* ram) // 0x1237C8
    {
        if (RuntimeDispatcher.CheckEntry(0x1237C8u, ctx, ram))
            return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_001025C0 with register 4 unchanged, then writes 4849664 + 31512 = 4881176 into the
    /// first word at the original r4. It returns r4 in register 2. The store comes after the call,
    /// so it is the last write to that word here.
    /// </summary>
    public static unsafe void sub_001237D0(CpuContext* ctx, byte* ram) // 0x1237D0
    {
        if (RuntimeDispatcher.CheckEntry(0x1237D0u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x1237E4);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001025C0(ctx, ram);
        ctx->SetS32(3, 4849664);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + 31512);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
