/*
 * Each method runs one routine against a register context (ctx) and a byte image of PS2 memory,
 * following MIPS register roles: 29 is the stack pointer, 31 the return address, 4–8 carry
 * arguments, 2 carries the result, and 16–20 are spilled to the stack frame and restored before
 * returning. Every method first asks RuntimeDispatcher.CheckEntry whether to run its body, and
 * ends by handing register 31 to RuntimeDispatcher.OnReturn. A call into another routine sets
 * register 31 to a return address, then invokes the callee directly. Several wrappers read a word
 * at offset 1340 of the structure in register 4; when it is nonzero they call sub_003D8428 before,
 * and sub_003D8510 after, the routine they wrap. sub_003D8888 and sub_003D8890 lead into
 * sub_003D8918, which multiplies two counts, gets a block from sub_003C1958 and zeroes it, while
 * the remaining routines compute an index from a size, set fields, fill a 64-byte area or unlink a
 * list node.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Maps the unsigned value in register 4 to an index in register 2 through tiers that shift
    /// right by 6, 9, 12, 15 or 18 bits and add 56, 91, 110, 119 or 124, taking the first tier
    /// whose shifted value is below 33, 21, 11 or 5. For example, 1000 gives 1000&gt;&gt;6 = 15,
    /// which is below 33, so the result is 71. For 4096 the first tier gives 64 and fails, then
    /// 4096&gt;&gt;9 = 8 passes, so the result is 99.
    /// </summary>
    public static void sub_003D8620(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely; every method in this class
        // begins with this check.
        if (RuntimeDispatcher.CheckEntry(0x003d8620u, ctx, ram)) { return; }
        ctx->SetS32(3, (int)((uint)ctx->GetS32(4) >> 6));
        ctx->SetU64(2, ((ulong)unchecked(ctx->GetU64(3)) < (ulong)(33)) ? 1 : 0);
        bool _b0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 5 receives this tier's candidate before the test, so a passing tier needs no
        // further work; a failing tier's candidate is simply overwritten by the next one.
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(3)) + 56));
        if (!_b0)
        {
            ctx->SetS32(3, (int)((uint)ctx->GetS32(4) >> 9));
            ctx->SetU64(2, ((ulong)unchecked(ctx->GetU64(3)) < (ulong)(21)) ? 1 : 0);
            bool _b1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(3)) + 91));
            if (!_b1)
            {
                ctx->SetS32(3, (int)((uint)ctx->GetS32(4) >> 12));
                ctx->SetU64(2, ((ulong)unchecked(ctx->GetU64(3)) < (ulong)(11)) ? 1 : 0);
                bool _b2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(3)) + 110));
                if (!_b2)
                {
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(4) >> 15));
                    ctx->SetU64(2, ((ulong)unchecked(ctx->GetU64(3)) < (ulong)(5)) ? 1 : 0);
                    bool _b3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(3)) + 119));
                    if (!_b3)
                    {
                        // In the last tier, register 5 is preset to 126 and is replaced by
                        // (value>>18)+124 only when the shifted value is 2 or less, so the result
                        // never exceeds 126.
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(4) >> 18));
                        ctx->SetS32(3, 2);
                        ctx->SetU64(3, ((ulong)unchecked(ctx->GetU64(3)) < (ulong)(ctx->GetU64(2))) ? 1 : 0);
                        ctx->SetS32(5, 126);
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2)) + 124));
                        if (ctx->GetU64(3) == 0)
                        {
                            ctx->SetU64(5, ctx->GetU64(2));
                        }
                    }
                }
            }
        }
        // Adding register 0, which always reads as zero, is how these routines copy one register
        // into another; here the chosen index becomes the result.
        ctx->SetU64(2, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing beyond the entry check and returns straight to register 31; sub_003D86E8 below
    /// behaves the same way.
    /// </summary>
    public static void sub_003D8688(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003d8688u, ctx, ram)) { return; }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003D86E8 from a 16-byte frame; register 31 is saved first because loading it with
    /// the call's return address would otherwise lose this routine's own.
    /// </summary>
    public static void sub_003D86B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003d86b0u, ctx, ram)) { return; }
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // This value is this routine's entry address plus 16, the return target OnReturn receives
        // when the callee finishes.
        ctx->SetU64(31, 4032192UL);
        sub_003D86E8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 6 at offset 1232 and register 5 at offset 1228 of the structure addressed by
    /// register 4, and sets no result.
    /// </summary>
    public static void sub_003D86D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003d86d0u, ctx, ram)) { return; }
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 1232u), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 1228u), ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003D86E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003d86e8u, ctx, ram)) { return; }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003C1958 with its three arguments passed through unchanged, bracketed by
    /// sub_003D8428 and sub_003D8510, and returns sub_003C1958's register 2 result.
    /// </summary>
    public static void sub_003D8718(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003d8718u, ctx, ram)) { return; }
        // The 80-byte frame holds the 128-bit registers 16–18 at 64, 48 and 32, the return address
        // at 16, and the word from offset 1340 at 0.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)) + -80));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(17));
        // Arguments are parked in registers 16–18 because register 4 is reused for the 1340 word
        // and the calls may change registers 4–6. Register 5 goes to 18 and register 6 to 17, and
        // they are put back in that crossed order before the call.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        // The word at offset 1340 of the structure decides both bracketing calls and is also
        // passed to them as their register 4 argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1340u));
        bool _b0 = !(ctx->GetU64(4) == ctx->GetU64(0));
        // The word is kept on the stack, so the closing check reuses the value read here rather
        // than reading offset 1340 again after the wrapped call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        if (_b0)
        {
            ctx->SetU64(31, 4032332UL);
            sub_003D8428(ctx, ram);
        }

        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 4032348UL);
        ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003C1958(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        bool _b1 = !(ctx->GetU64(4) == ctx->GetU64(0));
        // sub_003C1958's result is held in register 16 so that the call to sub_003D8510 cannot
        // replace it; it is moved back to register 2 below.
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        if (_b1)
        {
            ctx->SetU64(31, 4032368UL);
            sub_003D8510(ctx, ram);
        }

        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Applies the same bracket to sub_003C2130 with two arguments, which are parked in registers
    /// 16 and 17. Register 2 is not parked here, so whatever the last call leaves in it is what the
    /// caller receives.
    /// </summary>
    public static void sub_003D8790(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003d8790u, ctx, ram)) { return; }
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)) + -64));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1340u));
        bool _b0 = !(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        if (_b0)
        {
            ctx->SetU64(31, 4032444UL);
            sub_003D8428(ctx, ram);
        }

        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 4032456UL);
        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003C2130(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        bool _b1 = !(ctx->GetU64(4) == ctx->GetU64(0));
        // Register 16 is restored before the branch and restored again after sub_003D8510, so it
        // holds the saved value on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        if (_b1)
        {
            ctx->SetU64(31, 4032476UL);
            sub_003D8510(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Applies the same bracket to sub_003C2348 with five arguments in registers 4–8, which are
    /// parked in 16, 20, 17, 18 and 19. sub_003C2348's register 2 result is kept across the closing
    /// call.
    /// </summary>
    public static void sub_003D87F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003d87f0u, ctx, ram)) { return; }
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)) + -112));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(19));
        ctx->SetU64(18, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(20));
        ctx->SetU64(19, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetU64(20, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        // As in the other wrappers, the structure base in register 16 locates the 1340 word, which
        // is then saved at stack offset 0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1340u));
        bool _b0 = !(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        if (_b0)
        {
            ctx->SetU64(31, 4032564UL);
            sub_003D8428(ctx, ram);
        }

        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(5, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(7, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 4032588UL);
        ctx->SetU64(8, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        sub_003C2348(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        bool _b1 = !(ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        if (_b1)
        {
            ctx->SetU64(31, 4032608UL);
            sub_003D8510(ctx, ram);
        }

        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 96 and runs directly into sub_003D8890, whose prologue lowers it
    /// by 96 again. That routine's frame therefore starts at the stack pointer this entry received,
    /// and control returns through sub_003D8890's OnReturn.
    /// </summary>
    public static void sub_003D8888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003d8888u, ctx, ram)) { return; }
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)) + 96));
        sub_003D8890(ctx, ram);
    }

    /// <summary>
    /// Applies the same bracket to sub_003D8918 with four arguments parked in registers 16–19, and
    /// keeps its register 2 result across sub_003D8510.
    /// </summary>
    public static void sub_003D8890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003d8890u, ctx, ram)) { return; }
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)) + -96));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(19));
        ctx->SetU64(18, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1340u));
        bool _b0 = !(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        if (_b0)
        {
            ctx->SetU64(31, 4032716UL);
            sub_003D8428(ctx, ram);
        }

        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 4032736UL);
        ctx->SetU64(7, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_003D8918(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        bool _b1 = !(ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        if (_b1)
        {
            ctx->SetU64(31, 4032756UL);
            sub_003D8510(ctx, ram);
        }

        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003C1958 with register 4 unchanged, register 5 times register 6 as the second
    /// argument and register 7 as the third. It then zeroes the returned block and returns its
    /// address in register 2, or zero when sub_003C1958 returned zero.
    /// </summary>
    public static void sub_003D8918(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003d8918u, ctx, ram)) { return; }
        uint _jt;
        {
            // This forms the signed 32×32 product into LO and HI. Only the low 32 bits,
            // sign-extended, are passed on as the size, so a product wider than 32 bits is cut
            // down to them.
            long _p = (long)ctx->GetS32(5) * (long)ctx->GetS32(6);
            ctx->LO = (ulong)(int)_p;
            ctx->HI = (ulong)(int)(_p >> 32);
        }

        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)) + -32));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(5, ctx->LO);
        ctx->SetU64(31, 4032820UL);
        ctx->SetU64(6, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        sub_003C1958(ctx, ram);
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        bool _b0 = !(ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetS32(3, unchecked((int)2147418112));
        if (_b0)
        {
            // The word just before the block is read and masked with 0x7FFF0000 | 0xFFF8 =
            // 0x7FFFFFF8, which clears bit 31 and the low three bits, so the masked value is a
            // multiple of 8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4294967292u)));
            ctx->SetU64(3, ctx->GetU64(3) | 65528);
            ctx->SetU64(3, ctx->GetU64(2) & ctx->GetU64(3));
            // The length to clear is the masked value minus 4. When it is 33 or more, sub_0047C480
            // is called with the block, zero and that length, since register 6 still holds it at
            // the call.
            ctx->SetS32(6, unchecked((int)(ctx->GetS32(3)) + -4));
            ctx->SetU64(2, ((ulong)unchecked(ctx->GetU64(6)) < (ulong)(33)) ? 1 : 0);
            bool _b1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            if (!_b1)
            {
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 4032872UL);
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0047C480(ctx, ram);
                ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            }
            else
            {
                // For the short case the word index is (masked − 4)/4 − 1, with 3 added to a
                // negative dividend so that the shift rounds toward zero. A masked value of 8
                // gives 0, 24 gives 20/4 − 1 = 4, and 32 gives 6. A masked value of 0 gives −1
                // after the shift and then −2, which fails the unsigned test below, so nothing is
                // written.
                ctx->SetS64(4, unchecked(ctx->GetS64(2) + (long)-4));
                ctx->SetS32(3, unchecked((int)(-1)));
                ctx->SetU64(3, ((long)ctx->GetS64(3) < ctx->GetS64(4)) ? 1 : 0);
                ctx->SetS64(2, unchecked(ctx->GetS64(2) + (long)-1));
                if (ctx->GetU64(3) != 0)
                {
                    ctx->SetU64(2, ctx->GetU64(4));
                }

                ctx->SetS64(2, (long)ctx->GetS64(2) >> 2);
                ctx->SetS64(2, unchecked(ctx->GetS64(2) + (long)-1));
                // The unsigned comparison accepts only indexes 0 through 7; any negative index
                // appears as a huge unsigned value and is rejected.
                ctx->SetU64(3, ((ulong)ctx->GetU64(2) < (ulong)(8)) ? 1 : 0);
                bool _b2 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                if (_b2)
                {
                    ctx->SetU64(2, ctx->GetU64(2) << 32);
                    ctx->SetS64(2, (long)ctx->GetS64(2) >> 32);
                    // The table address is (5242880 − 6064) + index*4, and the word fetched there
                    // is a target address that is matched against the eight entry points listed
                    // below.
                    ctx->SetS32(3, (int)5242880);
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3)) + -6064));
                    ctx->SetS32(2, (int)ctx->GetS32(2) << 2);
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(2)) + (int)ctx->GetS32(3)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    _jt = ctx->GetU32(4);
                    int _entry;
                    switch (_jt)
                    {
                        case 0x003d89bcu: _entry = 0; break;
                        case 0x003d89c4u: _entry = 1; break;
                        case 0x003d89ccu: _entry = 2; break;
                        case 0x003d89d4u: _entry = 3; break;
                        case 0x003d89dcu: _entry = 4; break;
                        case 0x003d89e4u: _entry = 5; break;
                        case 0x003d89ecu: _entry = 6; break;
                        case 0x003d89f4u: _entry = 7; break;
                        // A target outside the eight listed addresses is handed to
                        // RuntimeDispatcher.JumpIndirect, and this method returns at once, leaving
                        // all further work to that call.
                        default: RuntimeDispatcher.JumpIndirect(_jt, ctx, ram); return;
                    }

                    // Entry e falls through the remaining steps and zeroes 8 − e consecutive words
                    // starting at the block address, because register 5 already holds that address
                    // for every entry after 0. Entry 0 clears 32 bytes; entry 5 clears the words
                    // at +0, +4 and +8.
                    if (_entry <= 0)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(16)) + 4));
                    }
                    if (_entry <= 1)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5)) + 4));
                    }
                    if (_entry <= 2)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5)) + 4));
                    }
                    if (_entry <= 3)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5)) + 4));
                    }
                    if (_entry <= 4)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5)) + 4));
                    }
                    if (_entry <= 5)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5)) + 4));
                    }
                    if (_entry <= 6)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5)) + 4));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                }
            }
        }

        // The block address, or zero when no block was returned, becomes the result on every path
        // that reaches here.
        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When register 5 is nonzero, calls sub_0047CD78 with the structure base plus 1272, register 5
    /// unchanged, and 64, then stores a zero byte at offset 1335. Because 1272 + 64 = 1336, that
    /// byte is the last one of the 64-byte area. When register 5 is zero, nothing is changed.
    /// </summary>
    public static void sub_003D8A10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003d8a10u, ctx, ram)) { return; }
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)) + -32));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool _b0 = !(ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        if (_b0)
        {
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(16)) + 1272));
            ctx->SetU64(31, 4033072UL);
            ctx->SetS32(6, (int)64);
            sub_0047CD78(ctx, ram);
            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(16) + 1335u), unchecked((byte)(ctx->GetU32(0))));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29)) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Unlinks the node in register 5 from a doubly linked list whose neighbour pointers sit at
    /// offsets 36 and 40. The node found at +36 gets its +40 field set to this node's +40, and the
    /// node found at +40 gets its +36 field set to this node's +36. Register 4 is not used.
    /// </summary>
    public static void sub_003D8A50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003d8a50u, ctx, ram)) { return; }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 40u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 36u)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 40u), ctx->GetU32(2));
        // Both fields are read again after the first store, so if that store landed in this node
        // itself, the second link uses the updated value.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 36u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 40u)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 36u), ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
