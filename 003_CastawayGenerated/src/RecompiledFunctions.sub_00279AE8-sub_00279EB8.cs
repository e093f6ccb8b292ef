/*
 * Each method carries out one routine on emulated PS2 CPU state: general and 128-bit registers
 * held in CpuContext, and guest memory reached through Ps2Memory. The code follows the MIPS
 * calling convention throughout. Registers 4 to 8 carry arguments and register 2 the result.
 * Register 29 is the stack pointer and register 31 the return address, and callee-saved registers
 * 16 to 18 are spilled to the frame and restored where a body uses them. Every method first lets
 * RuntimeDispatcher.CheckEntry claim its guest address. Each ends by passing register 31 to
 * RuntimeDispatcher.OnReturn, except sub_00279DE8, which runs on into sub_00279DF0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Puts in register 4 the word at 5308416 + 20124 and moves its own two arguments up one
    /// register each, then calls sub_00344E38; register 2 is left as that call sets it.
    /// </summary>
    public static unsafe void sub_00279AE8(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x00279AE8u, ctx, ram)) return;
    // Register 0 reads as zero, so x + r0 is a plain copy; register 4 is parked in register 2
    // because register 4 is overwritten before it moves into register 5.
    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetS32(3, 5308416);
    // The 16-byte frame exists only to keep register 31 across the call.
    ctx->SetS32(29, ctx->GetS32(29) + -16);
    ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20124u));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // Register 31 is set to the resume address before each call, so the callee's OnReturn receives
    // this method's continuation point.
    ctx->SetU64(31, 2595592);
    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
    sub_00344E38(ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 16);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00344D18 with the word at 5308416 + 19760 + 364. If that result is non-zero, calls
    /// sub_00344DD8 repeatedly with the reloaded word, the result and a counter, and returns the
    /// result; otherwise returns 0.
    /// </summary>
    public static unsafe void sub_00279B18(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x00279B18u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -64);
    ctx->SetS32(2, 5308416);
    // Callee-saved registers 16 to 18 are spilled as full 128-bit values and reloaded before
    // return.
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
    // Register 16 first holds the base address; it is copied to register 18 after the call because
    // register 16 then becomes the loop counter.
    ctx->SetS32(16, ctx->GetS32(2) + 19760);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(31, 2595648);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364u));
    sub_00344D18(ctx, ram);
    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
    // Register 17 keeps the first call's result across the later calls and is both the branch test
    // and the final return value.
    bool hasResult = ctx->GetU64(17) != ctx->GetU64(0);
    ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
    if (!hasResult)
    {
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    }
    else
    {
    // The counter starts at 1 and is copied into register 6 before it is incremented, so the calls
    // receive 1, 2, … 58; after the call with 58 the counter is 59 and the unsigned test against
    // 59 ends the loop.
    ctx->SetS32(16, 1);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 364u));
    while (true)
    {
    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(31, 2595696);
    ctx->SetS32(16, ctx->GetS32(16) + 1);
    sub_00344DD8(ctx, ram);
    ctx->SetU64(2, (ctx->GetU64(16) < 59) ? 1u : 0u);
    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
    // Register 4 is reloaded from memory on every pass because the callee is free to change
    // argument registers.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 364u));
    }
    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 at once when the second argument is zero. Otherwise it calls sub_0047C480 with a
    /// 32-byte stack area, 0 and 32, then sub_003D6990 with that area, 4980736 - 1664 and the first
    /// argument, then sub_003444A8 with the area, that call's result n and the second argument, and
    /// returns 1.
    /// </summary>
    public static unsafe void sub_00279B98(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x00279B98u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -80);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
    bool isEmpty = ctx->GetU64(17) == ctx->GetU64(0);
    // Register 31 is saved at offset 32 because offsets 0 to 31 are the area handed to the
    // callees.
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
    if (!isEmpty)
    {
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(31, 2595780);
    ctx->SetS32(6, 32);
    sub_0047C480(ctx, ram);
    ctx->SetS32(5, 4980736);
    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    ctx->SetU64(31, 2595800);
    ctx->SetS32(5, ctx->GetS32(5) + -1664);
    sub_003D6990(ctx, ram);
    // The result of sub_003D6990 is kept in callee-saved register 16 so it survives the next call.
    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 2595820);
    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
    sub_003444A8(ctx, ram);
    // Writes a 16-bit zero at second argument + n * 2; e.g. n = 5 with the second argument 0x1000
    // puts the zero at 0x100A.
    ctx->SetS32(16, (int)ctx->GetU32(16) << 1);
    ctx->SetS32(2, 1);
    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(0));
    }
    else
    {
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetS32(29, ctx->GetS32(29) + 80);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 when the second argument is zero. Otherwise it runs sub_002631B0, sub_0033EE38,
    /// sub_00263310 and sub_003DFCA0 in that order around a stack area, and returns 1.
    /// </summary>
    public static unsafe void sub_00279C18(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x00279C18u, ctx, ram)) return;
    // In the 592-byte frame, offsets 0 to 527 are the work area passed to the callees, 528 holds
    // register 31, and 544 to 591 hold registers 16 to 18.
    ctx->SetS32(29, ctx->GetS32(29) + -592);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560u, ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544u, ctx->GetVec(18));
    ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetU64(31));
    bool hasTarget = ctx->GetU64(17) != ctx->GetU64(0);
    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
    if (!hasTarget)
    {
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    }
    else
    {
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    // Every frame here moves the stack in steps of 16, so OR-ing 8 yields the area address + 8;
    // the call receives the area, area + 8 and 256.
    ctx->SetU64(5, ctx->GetU64(29) | 8u);
    ctx->SetU64(31, 2595924);
    ctx->SetS32(6, 256);
    sub_002631B0(ctx, ram);
    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
    // The flag is 1 when the third argument is non-zero and 0 when it is zero, because it tests
    // unsigned 0 < x.
    ctx->SetU64(6, (ctx->GetU64(0) < ctx->GetU64(16)) ? 1u : 0u);
    ctx->SetU64(31, 2595940);
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    sub_0033EE38(ctx, ram);
    ctx->SetU64(31, 2595948);
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    sub_00263310(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(31, 2595960);
    // The result of sub_00263310 becomes the second argument of sub_003DFCA0, whose first argument
    // is the saved second parameter.
    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
    sub_003DFCA0(ctx, ram);
    ctx->SetS32(2, 1);
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 528u));
    ctx->SetS32(29, ctx->GetS32(29) + 592);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows the same sequence as sub_00279C18 with the same argument roles. The flag given to
    /// sub_0033EE38 is 2 for a non-zero third argument and 0 for zero.
    /// </summary>
    public static unsafe void sub_00279C98(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x00279C98u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -592);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560u, ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544u, ctx->GetVec(18));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
    bool hasTarget = ctx->GetU64(18) != ctx->GetU64(0);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetU64(31));
    if (!hasTarget)
    {
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    }
    else
    {
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(29) | 8u);
    ctx->SetU64(31, 2596052);
    ctx->SetS32(6, 256);
    sub_002631B0(ctx, ram);
    // Register 6 is set to 2 first and cleared only when the third argument is zero.
    ctx->SetS32(6, 2);
    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
    if (ctx->GetU64(16) == 0UL)
    {
    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
    }
    ctx->SetU64(31, 2596072);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_0033EE38(ctx, ram);
    ctx->SetU64(31, 2596080);
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    sub_00263310(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetU64(31, 2596092);
    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
    sub_003DFCA0(ctx, ram);
    ctx->SetS32(2, 1);
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 528u));
    ctx->SetS32(29, ctx->GetS32(29) + 592);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_002753B8 with every argument register untouched and returns whatever it leaves in
    /// register 2; the frame only preserves register 31.
    /// </summary>
    public static unsafe void sub_00279D18(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x00279D18u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -16);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(31, 2596136);
    sub_002753B8(ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 16);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Shifts the five arguments in registers 4 to 8 into registers 5 to 9 and loads register 4
    /// with the word at 5308416 + 20124, the same leading argument sub_00279AE8 uses, before
    /// calling sub_00344AE0.
    /// </summary>
    public static unsafe void sub_00279D38(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x00279D38u, ctx, ram)) return;
    // The arguments are staged in scratch registers first, because shifting them in place would
    // overwrite each source before it is read.
    ctx->SetU64(12, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetS32(2, 5308416);
    ctx->SetS32(29, ctx->GetS32(29) + -16);
    ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
    ctx->SetU64(10, ctx->GetU64(6) + ctx->GetU64(0));
    ctx->SetU64(11, ctx->GetU64(7) + ctx->GetU64(0));
    ctx->SetU64(9, ctx->GetU64(8) + ctx->GetU64(0));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20124u));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(5, ctx->GetU64(12) + ctx->GetU64(0));
    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
    ctx->SetU64(7, ctx->GetU64(10) + ctx->GetU64(0));
    ctx->SetU64(31, 2596208);
    ctx->SetU64(8, ctx->GetU64(11) + ctx->GetU64(0));
    sub_00344AE0(ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 16);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns a fixed value in register 2: the signed constant sets the upper bits and 65396 is
    /// OR-ed into the low 16 bits; no memory is touched.
    /// </summary>
    public static unsafe void sub_00279D80(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x00279D80u, ctx, ram)) return;
    ctx->SetS32(2, -1617756160);
    ctx->SetU64(2, ctx->GetU64(2) | 65396u);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes sure the word at 4784128 + 10540 holds a pointer, creating it on first use, then calls
    /// sub_002737C8 with it and a constant, and returns 1.
    /// </summary>
    public static unsafe void sub_00279D90(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x00279D90u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
    ctx->SetS32(16, 4784128);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
    bool exists = ctx->GetU64(2) != ctx->GetU64(0);
    // Register 4 is loaded before the branch; when the pointer is already set, this load is what
    // sub_002737C8 receives.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
    if (!exists)
    {
    // When the word is zero, sub_003C03B0 is called with 140 and its result goes to sub_00273678.
    // That second result is stored in the word and reloaded into register 4.
    ctx->SetU64(31, 2596276);
    ctx->SetS32(4, 140);
    sub_003C03B0(ctx, ram);
    ctx->SetU64(31, 2596284);
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    sub_00273678(ctx, ram);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, (uint)ctx->GetU32(2));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u));
    }
    // The second argument is built from 939786240 with 8607 OR-ed into its low bits.
    ctx->SetS32(5, 939786240);
    ctx->SetU64(31, 2596304);
    ctx->SetU64(5, ctx->GetU64(5) | 8607u);
    sub_002737C8(ctx, ram);
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetS32(2, 1);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00279DE8(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x00279DE8u, ctx, ram)) return;
    // Moves the stack pointer up by 112 and continues straight into sub_00279DF0, whose OnReturn
    // ends this routine too.
    ctx->SetS32(29, ctx->GetS32(29) + 112);
    sub_00279DF0(ctx, ram);
    }

    /// <summary>
    /// Stores 4980736 + 21512 in the word at offset 144 of the object in register 4, then calls
    /// sub_002BB530 with register 4 unchanged.
    /// </summary>
    public static unsafe void sub_00279DF0(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x00279DF0u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -16);
    ctx->SetS32(2, 4980736);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // The object pointer is copied to register 3 for the store so that register 4 stays intact for
    // the call.
    ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetS32(2, ctx->GetS32(2) + 21512);
    ctx->SetU64(31, 2596364);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 144u, (uint)ctx->GetU32(2));
    sub_002BB530(ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 16);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does the same as sub_00279DF0 except that the stored value is 4980736 + 21560.
    /// </summary>
    public static unsafe void sub_00279E18(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x00279E18u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -16);
    ctx->SetS32(2, 4980736);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetS32(2, ctx->GetS32(2) + 21560);
    ctx->SetU64(31, 2596404);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 144u, (uint)ctx->GetU32(2));
    sub_002BB530(ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 16);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls a target described by a record at register 4. The record holds signed halfwords at +0,
    /// +2 (index) and +4, and words at +4 and +8 (base). The callee gets base + offset in register
    /// 4, the record pointer in register 6, the index in register 7 and the caller's register 5
    /// untouched.
    /// </summary>
    public static unsafe void sub_00279E40(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x00279E40u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
    ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
    bool indexNonNegative = ctx->GetS64(7) >= 0L;
    // A negative index selects the word at +4 as the target and the halfword at +0 alone as the
    // offset.
    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
    if (indexNonNegative)
    {
    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
    // For an index i ≥ 0, the table address is the word at base + halfword at +4, and the entry is
    // the 8 bytes ending at table + i * 8.
    ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
    ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
    // The left/right double loads read those 8 bytes without needing alignment; e.g. i = 3 with
    // the table at 0x2000 reads 0x2010 to 0x2017.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
    // The entry is copied to the stack so that its halfword 0 and its word at +4 (the target) can
    // be read with ordinary loads.
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
    }
    else
    {
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
    }
    indexNonNegative = ctx->GetS64(7) >= 0L;
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
    if (indexNonNegative)
    {
    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
    // The offset is the entry's halfword plus the record's halfword at +0.
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    }
    else
    {
    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    }
    ctx->SetU64(31, 2596520);
    // Register 4 is set to base + offset just before CallIndirect jumps to the address in register
    // 3.
    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
    RuntimeDispatcher.CallIndirect((uint)ctx->GetU32(3), ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same lookup and call as sub_00279E40 in registers 5 to 7 instead of 6 to 8. The
    /// callee therefore receives the record pointer in register 5, the index in register 6 and the
    /// base in register 7.
    /// </summary>
    public static unsafe void sub_00279EB8(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x00279EB8u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
    bool indexNonNegative = ctx->GetS64(6) >= 0L;
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
    if (indexNonNegative)
    {
    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
    ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
    ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
    }
    else
    {
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
    }
    indexNonNegative = ctx->GetS64(6) >= 0L;
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
    if (indexNonNegative)
    {
    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    }
    else
    {
    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    }
    ctx->SetU64(31, 2596640);
    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
    RuntimeDispatcher.CallIndirect((uint)ctx->GetU32(3), ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
