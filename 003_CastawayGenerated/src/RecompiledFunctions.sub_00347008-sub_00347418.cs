/*
 * Each method here runs one guest routine against a CpuContext register file and the byte* ram
 * image, keeping the MIPS register roles the code relies on: r4 to r8 carry arguments, r2 carries
 * the integer result, r29 is the stack pointer, r31 is the return address and r0 reads as zero.
 * Every method first asks RuntimeDispatcher.CheckEntry about its own address and returns at once
 * when that reports true. All but sub_00347418 end through RuntimeDispatcher.OnReturn with r31.
 * Before a direct call to a sibling, the caller loads r31 with the guest address after the call
 * site. Routines that make calls spill r31 and any 128-bit r16 to r22 they reuse into a frame
 * carved from r29, and reload them in the epilogue.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Forwards r4 and any other untouched argument registers to sub_0034CF58 with r5 forced to 2,
    /// so callers get that routine's r2 result unchanged.
    /// </summary>
    public static unsafe void sub_00347008(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00347008u, ctx, ram))
        {
            return;
        }

        // The 16-byte frame exists only to hold r31, which the call below overwrites with
        // 0x00347018; without the spill, the final OnReturn would go back to the call site instead
        // of to the caller.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00347018UL);
        ctx->SetS32(5, 2);
        sub_0034CF58(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Treats r4 as a pointer and, when it is non-zero, makes an indirect call through data reached
    /// from it, passing r5 = 3.
    /// </summary>
    public static unsafe void sub_00347028(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00347028u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero r4 (r6 equals r0) skips the whole call, leaving only frame setup and teardown; r2
        // is then not written here.
        bool condition_0 = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!condition_0)
        {
            // The first word at r4 gives a block address; that block's signed halfword at +0x30
            // adjusts the pointer, and its word at +0x34 is the call target.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x30u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x34u));
            uint returnAddress_1 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00347050UL);
            // The adjusted pointer becomes the callee's r4: with r6 = 0x1000 and a halfword of -8,
            // the callee receives 0x0FF8. r31 was set to 0x00347050 so the target comes back here.
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(returnAddress_1, ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns the fixed address 0x005C0000 - 0x6EF0 = 0x005B9110 in r2, built in two steps as a
    /// signed 32-bit value.
    /// </summary>
    public static unsafe void sub_00347060(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00347060u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, 0x005C0000);
        ctx->SetS32(2, ctx->GetS32(2) + -0x6EF0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Loads the word at 0x005B911C: the offset 0xFFFF911C wraps in 32-bit addition, so 0x005C0000
    /// + 0xFFFF911C lands 0x6EE4 below the base.
    /// </summary>
    public static unsafe void sub_00347070(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00347070u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, 0x005C0000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF911Cu));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Same pattern as sub_00347070, reading the next word, at 0x005B9120.
    /// </summary>
    public static unsafe void sub_00347080(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00347080u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, 0x005C0000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF9120u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Reads the halfword at 0x005B9124 and zero-extends it, so a stored 0xFFFF comes back as 65535
    /// rather than -1.
    /// </summary>
    public static unsafe void sub_00347090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00347090u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, 0x005C0000);
        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xFFFF9124u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls sub_003BD250 and passes its r2 result with the caller's r4 to sub_003BFC60. It then
    /// hands that routine's result and the caller's r4 to sub_0047C480, and returns the
    /// sub_003BFC60 result.
    /// </summary>
    public static unsafe void sub_003470C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003470C0u, ctx, ram))
        {
            return;
        }

        // The 48-byte frame holds r31 at +0, r17 at +0x10 and r16 at +0x20. It spills r16 and r17
        // before they are reused to carry values across the three calls, and restores them at the
        // end.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_9 = ctx->GetVec(17).As<uint, ulong>();
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, vec_9);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_10 = ctx->GetVec(16).As<uint, ulong>();
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, vec_10);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x003470D8UL);
        // r17 keeps the incoming r4 across the first two calls, which may clobber r4.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        // Arguments for sub_003BFC60: r4 = sub_003BD250's result, r5 = original r4, r6 = 16, r7 =
        // 0, r8 = 0.
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003470F0UL);
        ctx->SetS32(6, 16);
        sub_003BFC60(ctx, ram);
        // r16 keeps sub_003BFC60's result because sub_0047C480 may overwrite r2; it is copied back
        // to r2 after that call.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00347104UL);
        // sub_0047C480 gets r4 = that result, r5 = 0 and r6 = the original r4.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0047C480(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_11 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u).As<uint, ulong>();
        ctx->SetVec(17, vec_11);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_12 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u).As<uint, ulong>();
        ctx->SetVec(16, vec_12);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns its second argument r5 unchanged in r2.
    /// </summary>
    public static unsafe void sub_00347120(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00347120u, ctx, ram))
        {
            return;
        }

        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Passes r4 to sub_003D9B90 with r5 cleared. Then, only when bit 0 of the incoming r5 is set,
    /// it calls sub_003BD250 and passes that result and the original r4 to sub_003BFF60.
    /// </summary>
    public static unsafe void sub_00347128(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00347128u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_16 = ctx->GetVec(16).As<uint, ulong>();
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, vec_16);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_17 = ctx->GetVec(17).As<uint, ulong>();
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, vec_17);
        // r16 holds the incoming r5 and r17 the incoming r4, because r5 is zeroed for the first
        // call and r4 may be changed by it.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00347148UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003D9B90(ctx, ram);
        // Only bit 0 of r5 matters: r5 = 3 takes the extra calls, while r5 = 2 does not.
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        bool condition_18 = ctx->GetU64(16) == ctx->GetU64(0);
        // r16 is reloaded from the frame as soon as the flag is tested, since its temporary use is
        // over; the branch reloads it again after its calls.
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_19 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u).As<uint, ulong>();
        ctx->SetVec(16, vec_19);
        if (!condition_18)
        {
            ctx->SetU64(31, 0x0034715CUL);
            sub_003BD250(ctx, ram);
            // sub_003BFF60 gets r4 = sub_003BD250's result and r5 = the original r4 kept in r17.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00347168UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            global::System.Runtime.Intrinsics.Vector128<ulong> vec_20 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u).As<uint, ulong>();
            ctx->SetVec(16, vec_20);
        }

        global::System.Runtime.Intrinsics.Vector128<ulong> vec_21 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u).As<uint, ulong>();
        ctx->SetVec(17, vec_21);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns the third argument r6 in r2.
    /// </summary>
    public static unsafe void sub_00347180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00347180u, ctx, ram))
        {
            return;
        }

        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Same as sub_00347180: r6 is copied to r2.
    /// </summary>
    public static unsafe void sub_00347188(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00347188u, ctx, ram))
        {
            return;
        }

        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Stores r5 as a word at r4 + 0x2C and also returns it in r2; sub_003471A0 reads the same slot
    /// back.
    /// </summary>
    public static unsafe void sub_00347190(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00347190u, ctx, ram))
        {
            return;
        }

        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x2Cu, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns the sign-extended word at r4 + 0x2C, the slot written by sub_00347190.
    /// </summary>
    public static unsafe void sub_003471A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003471A0u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x2Cu));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Always returns 1 in r2.
    /// </summary>
    public static unsafe void sub_003471A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003471A8u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns 0 in r2 by adding r0 to itself.
    /// </summary>
    public static unsafe void sub_003471B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003471B0u, ctx, ram))
        {
            return;
        }

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Same as sub_003471B0: r2 = 0.
    /// </summary>
    public static unsafe void sub_003471B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003471B8u, ctx, ram))
        {
            return;
        }

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Touches no register or memory and returns straight to r31.
    /// </summary>
    public static unsafe void sub_003471C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003471C0u, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns r8 in r2.
    /// </summary>
    public static unsafe void sub_003471C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003471C8u, ctx, ram))
        {
            return;
        }

        ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls sub_0040D4C8 twice with r4 = 0x00588A40 (0x00590000 - 0x75C0). The first call gets the
    /// word r4 points at and the second the word r5 points at, each with a pair of stack word
    /// addresses in r6 and r7. It returns 1 in r2 when the first pair's leading word is lower than
    /// the second's, otherwise 0.
    /// </summary>
    public static unsafe void sub_003471D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003471D0u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -64);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_31 = ctx->GetVec(16).As<uint, ulong>();
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, vec_31);
        // r6 = sp and r7 = sp | 4 address the first pair; the OR acts as +4 because sp's low bits
        // are clear here.
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_33 = ctx->GetVec(17).As<uint, ulong>();
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, vec_33);
        ctx->SetS32(16, 0x00590000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Only the words at sp and sp+8 are zeroed beforehand; these are the two compared at the
        // end, so a slot the callee leaves unwritten compares as 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetS32(16, ctx->GetS32(16) + -0x75C0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        ctx->SetU64(7, ctx->GetU64(29) | 4UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(31, 0x00347208UL);
        // r16 holds 0x00588A40 and r17 the r5 pointer so both survive the first call; the second
        // call uses r6 = sp | 8 and r7 = sp | 12.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0040D4C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(29) | 8UL);
        ctx->SetU64(31, 0x0034721CUL);
        ctx->SetU64(7, ctx->GetU64(29) | 12UL);
        sub_0040D4C8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_34 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u).As<uint, ulong>();
        ctx->SetVec(16, vec_34);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_35 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u).As<uint, ulong>();
        ctx->SetVec(17, vec_35);
        // An unsigned compare of the two sign-extended words keeps 32-bit unsigned order: 5 vs 9
        // gives 1, 9 vs 5 or 7 vs 7 gives 0, and 0xFFFFFFFF counts as the largest.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Passes sp to sub_00261040 first, then repeatedly reads values from r5 through sub_001B7348
    /// and sub_001B71B8 until a zero leading word is read. Each pass is handed to sub_001B77C8 and
    /// possibly to sub_003169D8, and the routine finishes with sub_00261160(sp, 2).
    /// </summary>
    public static unsafe void sub_00347250(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00347250u, ctx, ram))
        {
            return;
        }

        // In the 160-byte frame, the area below +0x20 is shared with the callees, r31 sits at
        // +0x20, and r22 down to r16 are stored at +0x30 through +0x90. r20 keeps r4, r16 keeps r5
        // and r17 keeps r6 for the whole routine.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_38 = ctx->GetVec(20).As<uint, ulong>();
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, vec_38);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_39 = ctx->GetVec(16).As<uint, ulong>();
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90u, vec_39);
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_40 = ctx->GetVec(17).As<uint, ulong>();
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, vec_40);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_41 = ctx->GetVec(19).As<uint, ulong>();
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, vec_41);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_42 = ctx->GetVec(22).As<uint, ulong>();
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, vec_42);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_43 = ctx->GetVec(18).As<uint, ulong>();
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, vec_43);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_44 = ctx->GetVec(21).As<uint, ulong>();
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, vec_44);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU64(31));
        ctx->SetU64(31, 0x00347288UL);
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        sub_00261040(ctx, ram);
        // r19 is the word loaded from 0x00510000 + 0xFFFFA69C = 0x0050A69C and is passed to
        // sub_00254590 on every pass; r22 = sp + 20 is the slot whose word controls the loop.
        ctx->SetS32(2, 0x00510000);
        ctx->SetS32(5, ctx->GetS32(29) + 20);
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA69Cu));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        // The words at sp+0x18 and sp+0x1C are zeroed once, before the loop; the loop reads into
        // them only when r6 is positive, so with r6 = 0 they are not filled here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18u, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x1Cu, ctx->GetU32(0));
        ctx->SetU64(31, 0x003472ACUL);
        ctx->SetS32(6, 1);
        // The first read, with r6 = 1, goes into sp+0x14; a zero there skips the loop entirely.
        sub_001B7348(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14u));
        bool condition_45 = ctx->GetU64(2) == ctx->GetU64(0);
        // r18 = 1 when the signed r6 is below 2; it is computed once, since r17 does not change in
        // the loop.
        ctx->SetU64(18, (ulong)(ctx->GetS64(17) < 2L ? 1 : 0));
        if (!condition_45)
        {
            // r21 = -1 supplies the 0xFFFF halfword stored when r6 < 2.
            ctx->SetS32(21, -1);
            do
            {
                // With r6 = 1, each pass reads two words into sp+24 and sp+28 and one sub_001B71B8
                // value into sp+16, and stores 0xFFFF at sp+18. With r6 = 2, a second sub_001B71B8
                // read into sp+18 takes the place of that store.
                bool condition_49 = ctx->GetS64(17) <= 0L;
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!condition_49)
                {
                    ctx->SetS32(5, ctx->GetS32(29) + 24);
                    ctx->SetU64(31, 0x003472D4UL);
                    ctx->SetS32(6, 1);
                    sub_001B7348(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(29) + 28);
                    ctx->SetU64(31, 0x003472E4UL);
                    ctx->SetS32(6, 1);
                    sub_001B7348(ctx, ram);
                }

                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                ctx->SetU64(31, 0x003472F4UL);
                ctx->SetS32(6, 1);
                sub_001B71B8(ctx, ram);
                if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x12u, (ushort)ctx->GetU32(21));
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(29) + 18);
                    ctx->SetU64(31, 0x0034730CUL);
                    ctx->SetS32(6, 1);
                    sub_001B71B8(ctx, ram);
                }

                // sub_001B77C8 gets r4 = the r5 input and r5 = sp, the area just filled.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00347320UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001B77C8(ctx, ram);
                // The current leading word at sp+20 goes to sub_00254590 along with r19. A
                // non-zero result is passed as r4 to sub_003169D8 with r5 = the r4 input and r6 =
                // 0, while a zero result skips that call.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetU64(31, 0x0034732CUL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00254590(ctx, ram);
                bool condition_58 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                if (!condition_58)
                {
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00347340UL);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003169D8(ctx, ram);
                }

                // Reads the next leading word into sp+20 (r22); when it is zero the do-while ends,
                // so a zero word terminates the sequence.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00347350UL);
                ctx->SetS32(6, 1);
                sub_001B7348(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            }
            while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }

        // sub_00261160 gets the same sp area and r5 = 2, whether or not the loop ran.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00347368UL);
        ctx->SetS32(5, 2);
        sub_00261160(ctx, ram);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_59 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90u).As<uint, ulong>();
        ctx->SetVec(16, vec_59);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_60 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u).As<uint, ulong>();
        ctx->SetVec(17, vec_60);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_61 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u).As<uint, ulong>();
        ctx->SetVec(18, vec_61);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_62 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u).As<uint, ulong>();
        ctx->SetVec(19, vec_62);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_63 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u).As<uint, ulong>();
        ctx->SetVec(20, vec_63);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_64 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u).As<uint, ulong>();
        ctx->SetVec(21, vec_64);
        global::System.Runtime.Intrinsics.Vector128<ulong> vec_65 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u).As<uint, ulong>();
        ctx->SetVec(22, vec_65);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Stores 0x004E0000 - 0x4790 = 0x004D9870 as the word at r4 + 0xD34 and clears the word at r4
    /// + 0x44, then calls sub_004121D8 with r4 unchanged.
    /// </summary>
    public static unsafe void sub_00347390(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00347390u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 0x004E0000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -0x4790);
        // Both stores happen before the call, so sub_004121D8 sees the new values at +0xD34 and
        // +0x44.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xD34u, ctx->GetU32(2));
        ctx->SetU64(31, 0x003473B0UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x44u, ctx->GetU32(0));
        // r4 still holds the incoming pointer, since r3 is only a copy; the r2 from sub_004121D8
        // is left for the caller.
        sub_004121D8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns a float in floating-point register 0 from fields at r4. The word at +0xD38 selects
    /// the case, and only the value 1 leads to the division path.
    /// </summary>
    public static unsafe void sub_003473C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003473C0u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xD38u));
        ctx->SetS32(3, 1);
        // Any value at +0xD38 other than 1 returns the fixed bit pattern 0xBF800000 in
        // floating-point register 0, loaded through r1.
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xD40u));
        }
        else
        {
            ctx->SetS32(1, unchecked((int)0xBF800000u));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // With +0xD38 = 1, a non-zero word at +0xD40 is the divisor. Both integers are converted
        // and the word at +0xD3C is divided by it, so 3 and 4 give 0.75.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xD3Cu));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // A zero divisor is never divided by; the register gets the all-zero bits of r0 instead.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Releases 48 bytes of stack (r29 + 48) and continues directly into sub_00347420 without
    /// loading r31, so that routine runs with the return address this one received; no OnReturn
    /// follows here.
    /// </summary>
    public static unsafe void sub_00347418(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00347418u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_00347420(ctx, ram);
    }
}
