/*
 * Each routine works on a CPU state (ctx) and a memory block (ram). It first calls
 * RuntimeDispatcher.CheckEntry with its own address and stops there if that returns true.
 * Otherwise it runs its body and passes the address in register 31 to RuntimeDispatcher.OnReturn.
 * Most routines read or write one field of a structure whose address is in register 4, taking
 * values from register 5 or FPU register 12 and returning reads in register 2 or FPU register 0.
 * The three larger routines build a 48-byte stack frame, call other routines with arguments in
 * registers 4 and 5, then restore registers 16, 17 and 31 before returning.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    // sub_001D98D0 @ ressytem_001D98D0 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D98D0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely. Otherwise the low 16 bits of
        // register 5 are stored at register 4 plus 6, and any higher bits are dropped.
        if (RuntimeDispatcher.CheckEntry(0x1D98D0u, ctx, ram)) return;
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 6u, (ushort)ctx->GetU32(5)); // sh
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D98D8 @ ressytem_001D98D8 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D98D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D98D8u, ctx, ram)) return;
        // The short cast sign-extends the halfword at offset 4, so a stored 0xFFFF comes back in
        // register 2 as -1 rather than 65535.
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4u)); // lh
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D98E0 @ ressytem_001D98E0 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D98E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D98E0u, ctx, ram)) return;
        // Writes the offset-4 field that sub_001D98D8 reads; a value of 70000 in register 5 keeps
        // only its low 16 bits, 4464.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)ctx->GetU32(5)); // sh
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D98E8 @ ressytem_001D98E8 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D98E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D98E8u, ctx, ram)) return;
        // Returns in register 2 the 32-bit word at offset 264, the field written by sub_001D98F0
        // and sub_001D9900.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 264u)); // lw
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D98F0 @ ressytem_001D98F0 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D98F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D98F0u, ctx, ram)) return;
        // Stores all 32 bits of register 5 at offset 264.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 264u, ctx->GetU32(5)); // sw
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D98F8 @ ressytem_001D98F8 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D98F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D98F8u, ctx, ram)) return;
        // Copies the raw bits of the word at offset 268 into FPU register 0 with no numeric
        // conversion, pairing with the store in sub_001D9900.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 268u)); // lwc1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D9900 @ ressytem_001D9900 (4 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D9900(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9900u, ctx, ram)) return;
        // Stores the raw bits of FPU register 12 at offset 268, then writes register 0, read as
        // zero, into offset 264, so one call sets both fields.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 268u, ctx->GetFpuBits(12)); // swc1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 264u, (uint)ctx->GetU64(0)); // sw
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D9910 @ ressytem_001D9910 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D9910(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9910u, ctx, ram)) return;
        // Sign-extended read of the halfword at offset 276, the field written by sub_001D9918.
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 276u)); // lh
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D9918 @ ressytem_001D9918 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D9918(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9918u, ctx, ram)) return;
        // Only the low 16 bits of register 5 reach offset 276.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 276u, (ushort)ctx->GetU32(5)); // sh
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D9920 @ ressytem_001D9920 (22 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D9920(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9920u, ctx, ram)) return;
        // Adding 0xFFFFFFD0 subtracts 48 from the stack pointer in register 29. The frame holds
        // register 31 at offset 0 and the 128-bit registers 17 and 16 at offsets 16 and 32; the
        // closing add of 48 releases it.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFD0u))); // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); // sq
        ctx->SetS32(17, 5308416); // lui
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // sq
        // Register 17 holds 0x510000, and adding 4294967172 wraps to subtracting 124, so the flag
        // word is read from 0x50FF84.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294967172u)); // lw
        ctx->SetS32(16, 5308416); // lui
        // The branch condition is captured before the store of register 31 below, because that
        // store sits in the branch's delay slot and must run on both paths.
        var likely_taken9 = ctx->GetU64(2) != ctx->GetU64(0); // bne
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        // Runs only when the flag word is zero. It calls sub_00261588, sets the flag to 1, then
        // calls sub_0047D090, so while the flag stays nonzero later calls skip this block.
        if (!likely_taken9)
        {
        // delay_slot(sq) @ ressytem_001D994C
        ctx->SetU64(31, 1939784u); // jal 0x1D9948
        // As with each call here, the argument is set after the return address but before the C#
        // call, matching delay-slot order. 0x510000 plus -23152 (0xFFFFA590) gives 0x50A590.
        ctx->SetS32(4, (int)(ctx->GetS32(16) + unchecked((int)0xFFFFA590u))); // addiu
        sub_00261588(ctx, ram);
        ctx->SetS32(2, 1); // addiu
        ctx->SetS32(4, 1966080); // lui
        // The flag becomes 1 only after sub_00261588 returns and before sub_0047D090 is called.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294967172u, ctx->GetU32(2)); // sw
        ctx->SetU64(31, 1939804u); // jal 0x1D995C
        // 0x1E0000 plus 23720 gives 0x1E5CA8 as the argument to sub_0047D090.
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 23720)); // addiu
        sub_0047D090(ctx, ram);
        }
        // tail_merge @ ressytem_001D9968
        ctx->SetU64(31, 1939812u); // jal 0x1D9964
        // Reached on both paths. sub_00261C50 gets the argument computed from register 16 the same
        // way as for sub_00261588.
        ctx->SetS32(4, (int)(ctx->GetS32(16) + unchecked((int)0xFFFFA590u))); // addiu
        sub_00261C50(ctx, ram);
        // Registers 16, 17 and 31 are reloaded from the frame before it is released, so the caller
        // sees them unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48)); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D9978 @ ressytem_001D9978 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D9978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9978u, ctx, ram)) return;
        // Returns at once without changing any register.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D9980 @ ressytem_001D9980 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D9980(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9980u, ctx, ram)) return;
        // Sign-extended read of the halfword at offset 272 into register 2.
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 272u)); // lh
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D9988 @ ressytem_001D9988 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D9988(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9988u, ctx, ram)) return;
        // Adding register 0 to itself yields zero, so register 2 returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D9990 @ ressytem_001D9990 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D9990(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9990u, ctx, ram)) return;
        // Returns at once; register 2 keeps whatever the caller left there.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D9998 @ ressytem_001D9998 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D9998(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9998u, ctx, ram)) return;
        // Returns 0 in register 2, like sub_001D9988.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D99A0 @ ressytem_001D99A0 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D99A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D99A0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D99A8 @ ressytem_001D99A8 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D99A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D99A8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D99B0 @ ressytem_001D99B0 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D99B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D99B0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D99B8 @ ressytem_001D99B8 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D99B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D99B8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D99C0 @ ressytem_001D99C0 (2 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D99C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D99C0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D99C8 @ ressytem_001D99C8 (22 instructions)
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D99C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D99C8u, ctx, ram)) return;
        // Same 48-byte frame layout as sub_001D9920.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFD0u))); // addiu
        ctx->SetS32(3, 5308416); // lui
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // sq
        ctx->SetS32(2, 4915200); // lui
        // Registers 16 and 17 keep the incoming register 4 and 5 values, because registers 4 and 5
        // are overwritten with new arguments below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // daddu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // or
        // Adding 4294944412 wraps to subtracting 22884, so the word is read from 0x510000 - 22884
        // = 0x50A69C. It becomes the first argument to sub_00254AF0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944412u)); // lw
        // Register 2 becomes 0x4B0000 + 31488 = 0x4B7B00. It is stored at offset 12 of the
        // structure passed in register 4 before either call.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 31488)); // addiu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2)); // sw
        ctx->SetU64(31, 1939964u); // jal 0x1D99FC
        // The structure address goes in register 5, so sub_00254AF0 receives the loaded word and
        // the structure.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // daddu
        sub_00254AF0(ctx, ram);
        // The second call gets the structure in register 4 and the caller's original register 5
        // value in register 5. Its register 2 result is left untouched as this routine's return
        // value.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
        ctx->SetU64(31, 1939976u); // jal 0x1D9A08
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // daddu
        sub_001E0490(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48)); // addiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }

    // sub_001D9A20 @ ressytem_001D9A20
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static void sub_001D9A20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D9A20u, ctx, ram)) return;
        // Same 48-byte frame as the other two larger routines.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFD0u))); // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // sq
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetU64(31, 1940024u); // jal 0x1D9A38
        // The incoming register 4 is copied to register 16 and also stays in register 4 as the
        // argument to sub_001C16E8.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // or
        sub_001C16E8(ctx, ram);
        // The result of sub_001C16E8 is kept in register 17 so it survives the later call.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0)); // or
        var likely_taken24 = ctx->GetU64(17) == ctx->GetU64(0); // beqz
        // This copy into register 2 is in the delay slot and runs on both paths, so a zero result
        // returns 0 directly.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // daddu
        if (!likely_taken24)
        {
        // Only for a nonzero result: sub_00254AE8 receives the word at 0x50A69C, which
        // sub_001D99C8 also reads, together with the original register 4 value.
        ctx->SetS32(2, 5308416); // lui
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // or
        ctx->SetU64(31, 1940052u); // jal 0x1D9A54
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u)); // lw
        sub_00254AE8(ctx, ram);
        // Register 2 is reset to the saved sub_001C16E8 result, so whatever sub_00254AE8 returned
        // is discarded.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // or
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48)); // addiu
        // On either path, register 2 holds sub_001C16E8's result when control returns.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
}
