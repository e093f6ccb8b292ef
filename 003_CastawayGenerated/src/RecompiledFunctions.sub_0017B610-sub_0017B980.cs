/*
 * Each routine works on the shared CpuContext register file and the guest RAM buffer: arguments
 * arrive in registers 4 to 6, results go back in register 2 or FPU register 0, and every exit goes
 * through RuntimeDispatcher.OnReturn with the return address held in register 31. Each routine
 * first passes its own address to RuntimeDispatcher.CheckEntry and returns at once when that
 * reports true. Routines that make calls open a stack frame through register 29 and spill the
 * 128-bit saved registers and register 31. Before each call they set register 31 to the resume
 * address, and before returning they restore everything in reverse. Several routines share fixed
 * RAM words, so the order in which they are called decides which work runs. For example, the word
 * at 4784128 + 8340 is set by sub_0017B868, consumed by sub_0017B8E8 and cleared by sub_0017B920.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// sub_0017B610
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B610u, ctx, ram)) return;
        // Dispatches on register 5 and writes FPU register 12's bits into the structure at
        // register 4: 7 writes at +52, 8 at +56, 15 at +60 and 16 at +64, and any other value
        // writes nothing. Tracing 15: it fails the test against 8 and is not below 9, so the
        // second group handles it and matches at +60.
        ctx->SetS32(2, 8);
        // The equality with 8 is captured before register 2 is overwritten by the signed "below 9"
        // flag, so one register serves both tests; the same capture-then-reuse order recurs below.
        bool branchCond_0017B610 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetS64(5) < 9L ? 1UL : 0UL);
        if (branchCond_0017B610) goto L_0017B650;
        // Register 2 holds 1 when register 5 is signed-below 9, so comparing it with zero sends
        // values of 9 and up to the 15/16 group.
        bool branchCond_0017B628 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 7);
        if (branchCond_0017B628) goto L_0017B640;
        // Register 2 was reloaded with 7 after the previous test was captured, so 7 is the only
        // value left to match here.
        if (ctx->GetU64(5) != ctx->GetU64(2)) { RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return; }
        goto L_0017B668;
    L_0017B640:
        ctx->SetS32(2, 15);
        bool branchCond_0017B648 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 16);
        if (branchCond_0017B648) goto L_0017B660;
        // Register 2 was reloaded with 16 after the 15 test was captured, so this compares against
        // 16.
        if (ctx->GetU64(5) == ctx->GetU64(2)) goto L_0017B658;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    L_0017B650:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetFpuBits(12));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    L_0017B658:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64u, ctx->GetFpuBits(12));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    L_0017B660:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60u, ctx->GetFpuBits(12));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    L_0017B668:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52u, ctx->GetFpuBits(12));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_0017B670
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B670(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B670u, ctx, ram)) return;
        // Opens a 32-byte frame, with register 16 in bytes 16 to 31 and register 31 in bytes 0 to
        // 7; both are restored at L_0017B6D0.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // Keeps the first argument in register 16 across the call, then passes the two arguments
        // to sub_0015A078 in swapped order.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x17B68Cul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0015A078(ctx, ram);
        bool branchCond_0017B6B8 = ctx->GetU64(2) == ctx->GetU64(0);
        // Presets register 6 to zero; it is replaced only when the arithmetic below yields a
        // nonzero value.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // A zero result from sub_0015A078 skips all remaining work.
        if (branchCond_0017B6B8) goto L_0017B6D0;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u));
        ctx->SetS32(3, -286392320);
        // Reads the words at +108 and +112 of the returned object and subtracts the first from the
        // second.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 112u));
        ctx->SetU64(3, ctx->GetU64(3) | 61167UL);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        {
            // The signed 32x32 product is split into LO and HI as the hardware multiply does, and
            // only the low 32 bits feed register 2.
            long mult_0017B6E0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)mult_0017B6E0;
            ctx->HI = (ulong)(int)(mult_0017B6E0 >> 32);
            ctx->SetS32(2, (int)mult_0017B6E0);
        }
        // Only zero versus nonzero matters after this arithmetic shift. Equal words give 0 times
        // the constant, which is 0, so register 6 stays zero and the early exit is taken. A
        // nonzero result makes register 6 the word at +108.
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        if (ctx->GetU64(2) != 0UL) { ctx->SetU64(6, ctx->GetU64(4)); }
        bool branchCond_0017B70C = ctx->GetU64(6) == ctx->GetU64(0);
        // Register 3 is loaded before the branch and serves as the base for the global read below.
        ctx->SetS32(3, 5308416);
        if (branchCond_0017B70C) goto L_0017B6D0;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        // Copies the first word of the saved first argument into offset 44 of the object held in
        // register 6. It then calls sub_00347AB0 with that object in register 5 and the word at
        // 5308416 + 20136 in register 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 44u, ctx->GetU32(2));
        ctx->SetU64(31, 0x17B6D0ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20136u));
        sub_00347AB0(ctx, ram);
    L_0017B6D0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_0017B6E0
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B6E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B6E0u, ctx, ram)) return;
        // Swaps registers 4 and 5 through register 2 and calls sub_00155B68. Register 2 is not
        // touched after the call, so the callee's result reaches this routine's caller unchanged.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x17B6F8ul);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00155B68(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_0017B708
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B708(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B708u, ctx, ram)) return;
        // Two-level load: reads the pointer at register 4 + 440, then returns the word at that
        // pointer + 8 in register 2. Register 3 is left holding the intermediate pointer.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 440u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_0017B718
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B718(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B718u, ctx, ram)) return;
        // Returns the word at register 4 + 504 in register 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 504u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_0017B720
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B720(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B720u, ctx, ram)) return;
        // Returns an address rather than a loaded value: register 4 + 396, a pointer into the
        // structure.
        ctx->SetS32(2, ctx->GetS32(4) + 396);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_0017B728
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B728(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B728u, ctx, ram)) return;
        // Same pattern as sub_0017B720, at offset 408.
        ctx->SetS32(2, ctx->GetS32(4) + 408);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_0017B730
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B730u, ctx, ram)) return;
        // Places a fixed 32-bit pattern in FPU register 0 by way of register 1, which is left
        // holding the same pattern.
        ctx->SetS32(1, 1080033280);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_0017B740
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B740(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B740u, ctx, ram)) return;
        // Same as sub_0017B730, with a different pattern.
        ctx->SetS32(1, 1077936128);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_0017B750
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B750(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B750u, ctx, ram)) return;
        // Bit 4096 of the word at register 4 + 436 marks the 12-byte slot at +420 as occupied.
        // When the bit is already set the routine returns without copying, so the first saved
        // value is kept until sub_0017B790 clears the bit.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 436u));
        ctx->SetU64(2, ctx->GetU64(2) & 4096UL);
        bool branchCond_0017B780 = ctx->GetU64(2) != ctx->GetU64(0);
        if (branchCond_0017B780) goto L_0017B788;
        // The left/right pair performs one unaligned 64-bit load of bytes 0 to 7 at register 5,
        // and the word at +8 completes the 12 bytes.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        // Writes those 12 bytes to +420 through +431 with the matching unaligned store pair, and
        // sets the occupied bit only after the copy.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 427u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 420u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 428u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 436u));
        ctx->SetU64(2, ctx->GetU64(2) | 4096UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 436u, ctx->GetU32(2));
    L_0017B788:
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_0017B790
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B790(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B790u, ctx, ram)) return;
        // Counterpart of sub_0017B750. With bit 4096 set, it moves the 12 saved bytes to register
        // 5 and clears the bit. With the bit clear, it writes 12 zero bytes to register 5.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 436u));
        ctx->SetU64(2, ctx->GetU64(2) & 4096UL);
        bool branchCond_0017B7C0 = ctx->GetU64(2) == ctx->GetU64(0);
        // The 16-byte frame is opened on both paths because the empty path builds its zero bytes
        // in it.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        if (branchCond_0017B7C0) goto L_0017B7F0;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 427u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 420u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 428u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(3));
        // -65536 is 0xFFFF0000, and ORing in 61439 (0xEFFF) gives 0xFFFFEFFF, the complement of
        // 4096, so the AND clears only the occupied bit.
        ctx->SetS32(3, -65536);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 436u));
        ctx->SetU64(3, ctx->GetU64(3) | 61439UL);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 436u, ctx->GetU32(2));
        goto L_0017B7F8;
    L_0017B7F0:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(3));
    L_0017B7F8:
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_0017B800
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B800(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B800u, ctx, ram)) return;
        // Returns zero in register 2.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_0017B808
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B808(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B808u, ctx, ram)) return;
        // Returns in register 2 either a quotient or 2147483647. The maximum is chosen when the
        // word at 5308416 + 20792 is nonzero or when the divisor in register 4 is zero. Otherwise
        // the result of sub_0034B3F8 is divided by register 4.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20792u));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // A nonzero global word skips the call and the division entirely.
        bool branchCond_0017B828 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (branchCond_0017B828) goto L_0017B86C;
        ctx->SetU64(31, 0x17B82Cul);
        sub_0034B3F8(ctx, ram);
        // A zero divisor returns the maximum instead of dividing: 2147418112 (0x7FFF0000) ORed
        // with 65535 gives 2147483647.
        if (ctx->GetU64(16) == ctx->GetU64(0)) { ctx->SetS32(2, 2147418112); goto L_0017B860; }
        {
            // Emulates a signed 32-bit divide, with the quotient in LO and the remainder in HI,
            // truncating toward zero. So 100 / 7 gives LO 14 and HI 2, and -7 / 2 gives LO -3 and
            // HI -1.
            int div_0017B858 = ctx->GetS32(2);
            int divisor_0017B858 = ctx->GetS32(16);
            if (divisor_0017B858 == 0)
            {
                // With a zero divisor, LO gets 1 for a negative dividend and -1 otherwise, and HI
                // keeps the dividend.
                ctx->LO = (ulong)(div_0017B858 < 0 ? 1L : -1L);
                ctx->HI = (ulong)div_0017B858;
            }
            else if (div_0017B858 == int.MinValue && divisor_0017B858 == -1)
            {
                // Covers int.MinValue / -1, which would throw OverflowException in C#. LO receives
                // the sign-extended wrapped quotient int.MinValue and HI receives zero.
                ctx->LO = 0xFFFFFFFF80000000ul;
                ctx->HI = 0;
            }
            else
            {
                ctx->LO = (ulong)(div_0017B858 / divisor_0017B858);
                ctx->HI = (ulong)(div_0017B858 % divisor_0017B858);
            }
        }
        if (ctx->GetU64(16) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 0x7u);
        // Only the quotient is returned; this routine does not use the remainder left in HI.
        ctx->SetU64(2, ctx->LO);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        goto L_0017B868;
    L_0017B86C:
        ctx->SetS32(2, 2147418112);
    L_0017B860:
        ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
    L_0017B868:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_0017B868
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B868(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B868u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Sets the word at 4784128 + 8340 to 1 and calls sub_004641E0 with the address 5963776 -
        // 30304 and zero.
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(3, 4784128);
        // Register 16 holds the argument only until the +108 check. After that it is reused as the
        // base 4784128, so the argument is no longer available.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8340u, ctx->GetU32(2));
        ctx->SetS32(4, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(4) + -30304);
        ctx->SetU64(31, 0x17B894ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004641E0(ctx, ram);
        // A nonzero word at argument + 108 leads to sub_002800F0. Its result becomes the first
        // argument of sub_002803B0, followed by the address of that field and the address 4915200
        // + 2504.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108u));
        // Register 16 is set to the base on both paths, so L_0017B8B0 can address the global word.
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetS32(16, 4784128); goto L_0017B8B0; }
        ctx->SetU64(31, 0x17B8A8ul);
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 4915200);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 108);
        ctx->SetU64(31, 0x17B8BCul);
        ctx->SetS32(6, ctx->GetS32(6) + 2504);
        sub_002803B0(ctx, ram);
        ctx->SetS32(16, 4784128);
    L_0017B8B0:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8152u));
        if (ctx->GetU64(4) == ctx->GetU64(0)) { Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8152u, ctx->GetU32(0)); goto L_0017B8D8; }
        ctx->SetU64(31, 0x17B8D4ul);
        ctx->SetS32(5, 3);
        sub_0017B980(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8152u, ctx->GetU32(0));
    L_0017B8D8:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_0017B8E8
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B8E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B8E8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // Consumes the word at 4784128 + 8340. When it is nonzero, calls sub_0016D560 with
        // register 5 set to 1 and register 4 passed through from the caller, then clears the word
        // so a repeat call does nothing.
        ctx->SetS32(16, 4784128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8340u));
        // The zero path restores register 16 early and joins the shared epilogue.
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); goto L_0017B904; }
        ctx->SetU64(31, 0x17B90Cul);
        ctx->SetS32(5, 1);
        sub_0016D560(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8340u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
    L_0017B904:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_0017B920
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B920(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B920u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(16, 4784128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Runs only when the word at 4784128 + 8332 is nonzero. It makes the same sub_004641E0
        // call as sub_0017B868, then clears the words at +8336, +8332 and +8340.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8332u));
        bool branchCond_0017B958 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 5 is zeroed before the branch because it is the second argument to
        // sub_004641E0.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (branchCond_0017B958) goto L_0017B988;
        ctx->SetS32(4, 5963776);
        ctx->SetU64(31, 0x17B948ul);
        ctx->SetS32(4, ctx->GetS32(4) + -30304);
        sub_004641E0(ctx, ram);
        // Registers 2 and 3 receive the same base as register 16 only to address the three words.
        ctx->SetS32(2, 4784128);
        ctx->SetS32(3, 4784128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8336u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8332u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8340u, ctx->GetU32(0));
    L_0017B988:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// sub_0017B980
    /// function type: <c>void</c>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void sub_0017B980(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17B980u, ctx, ram)) return;
        // Tears down the object passed in register 4 in order: entries, array block, fields, then
        // the optional call. It passes each nonzero entry field of the array at object + 20 to
        // sub_0040DFA0, and passes the array block to sub_003C0540. It then clears the fields at
        // +8, +12, +16 and +20, and calls sub_003C0480 on the object when bit 0 of register 5 is
        // set.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Register 17 keeps the object and register 19 the second argument across all the calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
        // A zero pointer at +20 skips both the loop and the block call and goes straight to
        // clearing fields.
        bool branchCond_0017B9D0 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        if (branchCond_0017B9D0) goto L_0017BA10;
        // Adding 4294967280u wraps to pointer - 16, where a count is stored. The count times the
        // 20-byte element size gives the end, so 3 elements at P end at P + 60.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967280u));
        ctx->SetS32(2, 20);
        {
            long mult_0017B9F8 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)mult_0017B9F8;
            ctx->HI = (ulong)(int)(mult_0017B9F8 >> 32);
            ctx->SetS32(5, (int)mult_0017B9F8);
        }
        ctx->SetS32(16, ctx->GetS32(5) + ctx->GetS32(4));
        // A zero count makes the end equal the start, so the loop is skipped but the block still
        // goes to sub_003C0540.
        bool branchCond_0017BA10 = ctx->GetU64(4) == ctx->GetU64(16);
        ctx->SetS32(18, 5832704);
        if (branchCond_0017BA10) goto L_0017BA20;
        // Walks backward from the last element. With 3 elements at P it visits P + 40, P + 20 and
        // then P. It stops once the visited address equals the pointer, which is reread from +20
        // on every pass.
        ctx->SetS32(16, ctx->GetS32(16) + -20);
        bool loopCond_0017BA4C;
        do
        {
            // A nonzero word at element + 16 is passed to sub_0040DFA0 together with the address
            // 5832704 - 6384 and zero, and the word is then cleared.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            bool branchCond_0017BA34 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(18) + -6384);
            if (branchCond_0017BA34) goto L_0017BA44;
            ctx->SetU64(31, 0x17B9DCul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0040DFA0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
        L_0017BA44:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
            loopCond_0017BA4C = !(ctx->GetU64(2) == ctx->GetU64(16));
            ctx->SetS32(16, ctx->GetS32(16) + -20);
        }
        while (loopCond_0017BA4C);
        // Register 4 was overwritten inside the loop, so the pointer is reloaded.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20u));
    L_0017BA20:
        ctx->SetU64(31, 0x17B9F8ul);
        // Passes pointer - 16, the start of the block that holds the count, to sub_003C0540, and
        // then clears the pointer field.
        ctx->SetS32(4, ctx->GetS32(4) + -16);
        sub_003C0540(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(0));
    L_0017BA10:
        ctx->SetU64(2, ctx->GetU64(19) & 1UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
        bool branchCond_0017BA68 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
        if (branchCond_0017BA68) goto L_0017BA78;
        ctx->SetU64(31, 0x17BA18ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
    L_0017BA78:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
