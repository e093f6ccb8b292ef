/*
 * Implements a set of routines over a register file and an emulated memory in which one object
 * layout is shared. Registers 4 to 8 carry arguments, register 2 carries the result, register 29
 * is the stack pointer, and register 0 is used as constant zero. Each routine that makes calls
 * first stores register 31 and any of registers 16 to 22 it uses in its stack frame, and restores
 * them before passing register 31 to OnReturn. The object fields involved are the words at offsets
 * 8, 12, 16, 20, 40 and 44, and a 64-bit value at offset 48. sub_003E11C0 builds or reuses an
 * object and has sub_003E1318 fill it, and the later routines read the word at 44 and move the
 * value at 48.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns zero: it adds register 0 to itself and puts the result in register 2.
    /// </summary>
    public static unsafe void sub_003E1118(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true, nothing else in the body runs, including the OnReturn
        // call at the end.
        if (RuntimeDispatcher.CheckEntry(0x3E1118u, ctx, ram)) return;
        ctx->SetU64(2, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_003E1120(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E1120u, ctx, ram)) return;
        // This adds 32 and sub_003E1128 then subtracts 32, so that routine's frame starts exactly
        // at the incoming stack pointer. After it returns, register 29 is 32 higher than it was on
        // entry here.
        ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
        sub_003E1128(ctx, ram);
    }

    /// <summary>
    /// Passes its first argument to sub_003BD250. It then calls sub_003BFF60 with that call's
    /// result as first argument and the word at offset 52 of the argument as second. The result of
    /// sub_003BFF60 is left in register 2.
    /// </summary>
    public static unsafe void sub_003E1128(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E1128u, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 4067644UL);
        // The argument is copied into register 16 because register 4 is rebuilt before the second
        // call. Register 16 was saved at sp+16 above, so it is restored on exit.
        ctx->SetU64(16, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
        sub_003BD250(ctx, ram);
        // The field is read through register 16 after sub_003BD250 returns, so it reflects any
        // change that call made.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52)));
        ctx->SetU64(31, 4067656UL);
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
        sub_003BFF60(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_003E1158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E1158u, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
        // The frame here works the same way as in sub_003E1120, but with 32 added and 48
        // subtracted. The frame of sub_003E1160 therefore starts 16 bytes below the incoming stack
        // pointer.
        sub_003E1160(ctx, ram);
    }

    /// <summary>
    /// Takes an object in register 4 and a flag word in register 5. It stamps the object's word at
    /// offset 40 and calls sub_003D9B90 on it. When bit 0 of the flags is set, it also feeds
    /// sub_003BD250's result and the object to sub_003BFF60.
    /// </summary>
    public static unsafe void sub_003E1160(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E1160u, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -48);
        ctx->SetS32(2, (int)5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // Register 2 now holds 5242880 - 4808 = 5238072. sub_003E11C0 writes the same constant to
        // offset 40 of an object it sets up.
        ctx->SetS32(2, (int)ctx->GetS32(2) + -4808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, (ulong)((long)ctx->GetU64(5) + (long)ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(17, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40, (uint)ctx->GetU32(2));
        ctx->SetU64(31, 4067724UL);
        // sub_003D9B90 is called with the object and a second argument of zero. The original flags
        // survive only in register 16.
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        sub_003D9B90(ctx, ram);
        // Flags 5 (binary 101) leave 1, so the extra calls run. Flags 4 leave 0, so they are
        // skipped.
        ctx->SetU64(16, (ulong)((ctx->GetU64(16)) & 1UL));
        // The test is taken before register 16 is reloaded from the frame. Reversing these two
        // lines would test the caller's saved value instead of the flag bit.
        bool bc = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if (!bc)
        {
            ctx->SetU64(31, 4067744UL);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
            ctx->SetU64(31, 4067756UL);
            // Register 17 still holds the object, so sub_003BFF60 receives sub_003BD250's result
            // first and the object second.
            ctx->SetU64(5, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Takes an object or zero in register 4 and passes registers 5 to 8 on to sub_003E1318. It
    /// returns the object when that call gives a nonzero result, and zero otherwise. Register 18
    /// records whether the object was made here, and only such an object gets the three-argument
    /// call through its record on failure.
    /// </summary>
    public static unsafe void sub_003E11C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E11C0u, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        ctx->SetU64(17, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        // Unsigned "less than 1" is true only for zero, so register 18 is 1 exactly when no object
        // was passed in.
        ctx->SetU64(18, ctx->GetU64(4) < 1UL ? 1UL : 0UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        ctx->SetU64(19, (ulong)((long)ctx->GetU64(6) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        ctx->SetU64(20, (ulong)((long)ctx->GetU64(7) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        ctx->SetU64(21, (ulong)((long)ctx->GetU64(8) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        ctx->SetU64(22, (ulong)((long)ctx->GetU64(5) + (long)ctx->GetU64(0)));
        // The test on register 18 is taken before register 31 is stored, and it is not affected by
        // that store.
        bool bc = ctx->GetU64(18) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (!bc)
        {
            ctx->SetU64(31, 4067848UL);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
            // sub_003BFB58 is called with sub_003BD250's result, 56 and 0, and its result becomes
            // the object. 56 covers the highest field written below, the 8-byte value at offset
            // 48.
            ctx->SetS32(5, (int)56);
            ctx->SetU64(31, 4067864UL);
            ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
            sub_003BFB58(ctx, ram);
            // The new object is kept in both register 16 and register 17. Register 17 is the one
            // tested and returned after this block.
            ctx->SetU64(16, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
            ctx->SetU64(31, 4067880UL);
            ctx->SetU64(17, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
            sub_003D9B50(ctx, ram);
            ctx->SetS32(3, (int)5242880);
            // The new object starts with zero at offset 44, a zero 64-bit value at offset 48, and
            // the constant also used by sub_003E1160 at offset 40.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, (uint)ctx->GetU32(0));
            ctx->SetS32(3, (int)ctx->GetS32(3) + -4808);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, (uint)ctx->GetU32(3));
        }
        // When no object exists here, either because none was passed or because sub_003BFB58
        // returned zero, the routine returns zero without calling sub_003E1318.
        bool bc_0 = ctx->GetU64(17) == ctx->GetU64(0);
        // Register 5 is loaded before the branch because both paths tolerate it. Only the calling
        // path uses it.
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(22) + (long)ctx->GetU64(0)));
        if (!bc_0)
        {
            ctx->SetU64(6, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
            ctx->SetU64(7, (ulong)((long)ctx->GetU64(20) + (long)ctx->GetU64(0)));
            ctx->SetU64(8, (ulong)((long)ctx->GetU64(21) + (long)ctx->GetU64(0)));
            ctx->SetU64(31, 4067928UL);
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0)));
            sub_003E1318(ctx, ram);
            // The result of sub_003E1318 is tested before register 2 is overwritten with the
            // object, which is the value returned on success.
            bool bc_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0)));
            if (!bc_1)
            {
                bool bc_2 = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetS32(5, (int)3);
                // The indirect call happens only when register 18 says the object was made here; a
                // caller's object is left alone. The value 3 is its second argument in both cases.
                if (!bc_2)
                {
                    // The word at offset 40 is read as a pointer to a record holding a signed
                    // 16-bit adjustment at +8 and a call target at +12. For example, an adjustment
                    // of -8 passes object - 8 as the first argument.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40)));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)));
                    uint tgt = ctx->GetU32(3);
                    ctx->SetU64(31, 4067964UL);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(tgt, ctx, ram);
                }
                // After a failed setup, zero is returned whether or not the indirect call ran.
                ctx->SetU64(17, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0)));
            }
        }
        else
        {
            // Register 17 is zero on this path, so the routine returns zero.
            ctx->SetU64(2, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Passes its object to sub_003E1418. When the object is nonzero, it then makes the same call
    /// through the record at offset 40 that sub_003E11C0 makes on failure, with 3 as the second
    /// argument.
    /// </summary>
    public static unsafe void sub_003E12B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E12B0u, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 4068036UL);
        ctx->SetU64(16, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
        sub_003E1418(ctx, ram);
        // The object is tested from register 16, which survives the call to sub_003E1418, because
        // register 4 may not.
        bool bc = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(5, (int)3);
        if (!bc)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40)));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)));
            uint tgt = ctx->GetU32(3);
            ctx->SetU64(31, 4068064UL);
            ctx->SetS32(4, (int)((int)ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tgt, ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Passes the word at offset 44 of the object to sub_00438DC0, with 5832704 + 28304 as the
    /// first argument. The same constant pair is used by sub_003E1318, sub_003E1418 and
    /// sub_003E1460.
    /// </summary>
    public static unsafe void sub_003E12F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E12F0u, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -16);
        ctx->SetS32(2, (int)5832704);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44)));
        ctx->SetU64(31, 4068104UL);
        ctx->SetS32(4, (int)((int)ctx->GetS32(2) + 28304));
        sub_00438DC0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Takes the object, then registers 5 to 8. It works in a 688-byte frame whose lower area, from
    /// sp up to sp+576, holds buffers for the calls it makes. It returns 1 in register 2 when
    /// sub_00438DE8 gives a nonzero value and the object's fields are filled, and 0 otherwise. The
    /// frame buffer is always passed to sub_003DA338 with 2 before returning.
    /// </summary>
    public static unsafe void sub_003E1318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E1318u, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -688);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 672, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 656, ctx->GetVec(17));
        ctx->SetU64(16, (ulong)((long)ctx->GetU64(5) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 640, ctx->GetVec(18));
        ctx->SetU64(17, (ulong)((long)ctx->GetU64(6) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 624, ctx->GetVec(19));
        ctx->SetU64(18, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608, ctx->GetVec(20));
        ctx->SetU64(19, (ulong)((long)ctx->GetU64(7) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592, ctx->GetVec(21));
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0)));
        // An OR with 8 gives sp+8 only when bit 3 of the stack pointer is clear.
        ctx->SetU64(5, (ulong)((ctx->GetU64(29)) | 8UL));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 576, ctx->GetU64(31));
        ctx->SetU64(20, (ulong)((long)ctx->GetU64(8) + (long)ctx->GetU64(0)));
        ctx->SetS32(7, (int)1);
        ctx->SetS32(6, (int)512);
        ctx->SetU64(31, 4068196UL);
        // Register 21 is the result and stays 0 unless the nonzero branch below sets it to 1.
        ctx->SetU64(21, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        sub_003DA328(ctx, ram);
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
        ctx->SetU64(31, 4068212UL);
        ctx->SetU64(6, (ulong)((long)ctx->GetU64(19) + (long)ctx->GetU64(0)));
        // sub_003E1A70 receives the frame buffer together with the second and fourth arguments.
        sub_003E1A70(ctx, ram);
        ctx->SetS32(4, (int)5439488);
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0)));
        ctx->SetS32(4, (int)ctx->GetS32(4) + 4528);
        ctx->SetU64(31, 4068232UL);
        ctx->SetS32(6, (int)((int)ctx->GetS32(29) + 560));
        // sp+560 is handed to sub_003DA298, and its first word is read back below as the value for
        // offset 8.
        sub_003DA298(ctx, ram);
        ctx->SetS32(3, (int)5832704);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        // Register 16 no longer needs the second argument after sub_003E1A70, so it is reused for
        // the constant pair that both later calls take.
        ctx->SetS32(16, (int)((int)ctx->GetS32(3) + 28304));
        ctx->SetU64(31, 4068252UL);
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
        sub_00438DE8(ctx, ram);
        bool bc = ctx->GetU64(2) == ctx->GetU64(0);
        // The result of sub_00438DE8 is stored at offset 44 on both paths, so a failure leaves
        // zero there. The branch test was already taken from register 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 44, (uint)ctx->GetU32(2));
        if (!bc)
        {
            // On success, offsets 8, 12 and 16 take the word from sp+560, the fifth argument and
            // the fourth argument. Then sub_003C61E8 gets the object and the first frame word.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 560)));
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(18) + (long)ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16, (uint)ctx->GetU32(19));
            ctx->SetS32(21, (int)1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, (uint)ctx->GetU32(20));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            ctx->SetU64(31, 4068292UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, (uint)ctx->GetU32(2));
            sub_003C61E8(ctx, ram);
            // Offset 44 is reloaded, not taken from register 2, because register 2 was reused for
            // the word at sp+560.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44)));
            ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
            ctx->SetS32(4, (int)((int)ctx->GetS32(29) + 528));
            ctx->SetU64(31, 4068312UL);
            ctx->SetS32(7, (int)1);
            sub_0042F8C8(ctx, ram);
            // sp+544 lies 16 bytes into the area at sp+528 that sub_0042F8C8 was given. The word
            // there becomes offset 20, which sub_003E14C8 uses in mode 2.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 544)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, (uint)ctx->GetU32(2));
        }
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0)));
        ctx->SetU64(31, 4068332UL);
        ctx->SetS32(5, (int)2);
        sub_003DA338(ctx, ram);
        // Only the 0 or 1 in register 21 is returned.
        ctx->SetU64(2, (ulong)((long)ctx->GetU64(21) + (long)ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 672u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 656u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 640u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 624u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 576u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 688);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Passes the word at offset 44 to sub_0042EEB8 with the shared constant pair, then clears
    /// offset 44. After that it calls sub_003C61E8 with the object and 5242880 - 5024.
    /// </summary>
    public static unsafe void sub_003E1418(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E1418u, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(16, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
        ctx->SetS32(4, (int)5832704);
        // The word at offset 44 is read before it is cleared two lines later, so sub_0042EEB8
        // still receives the stored value.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44)));
        ctx->SetU64(31, 4068408UL);
        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 28304));
        sub_0042EEB8(ctx, ram);
        ctx->SetS32(5, (int)5242880);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, (uint)ctx->GetU32(0));
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
        ctx->SetU64(31, 4068428UL);
        ctx->SetS32(5, (int)((int)ctx->GetS32(5) + -5024));
        sub_003C61E8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Passes the object's offset 44 and its 64-bit value at offset 48 to sub_00438E88, along with
    /// registers 5 and 6. That call's result is returned, and the value at offset 48 is advanced by
    /// the result's low 32 bits. When register 6 is zero, nothing is called and zero is returned.
    /// </summary>
    public static unsafe void sub_003E1460(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E1460u, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
        ctx->SetU64(7, (ulong)((long)ctx->GetU64(5) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(16, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Register 5 was copied to register 7 first because register 5 is reloaded with the offset
        // 44 word before the call.
        bool bc = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        if (!bc)
        {
            ctx->SetS32(4, (int)5832704);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44)));
            ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + 48));
            ctx->SetU64(31, 4068496UL);
            ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 28304));
            sub_00438E88(ctx, ram);
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + 48));
            // The shift left and then logical shift right keep the low 32 bits unsigned. A result
            // of -1 therefore adds 4294967295 to offset 48, not -1.
            ctx->SetU64(2, (ulong)((ctx->GetU64(4)) << 32));
            ctx->SetU64(2, (ulong)((ctx->GetU64(2)) >> 32));
            ctx->SetU64(3, (ulong)((long)ctx->GetU64(3) + (long)ctx->GetU64(2)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU64(3));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // Register 4 holds the unmodified result, or zero from before the branch, and that is what
        // is returned.
        ctx->SetU64(2, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns zero without touching memory.
    /// </summary>
    public static unsafe void sub_003E14C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E14C0u, ctx, ram)) return;
        ctx->SetU64(2, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Updates the 64-bit value at offset 48 of the object in register 4 by mode register 6 and
    /// amount register 5. It returns that value's low 32 bits, sign-extended.
    /// </summary>
    public static unsafe void sub_003E14C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E14C8u, ctx, ram)) return;
        ctx->SetS32(2, (int)1);
        // Mode 1 adds the amount to the stored value: a stored 100 and an amount of -30 give 70.
        bool bc = ctx->GetU64(6) == ctx->GetU64(2);
        if (bc)
        {
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 48));
            ctx->SetU64(2, (ulong)((long)ctx->GetU64(5) + (long)ctx->GetU64(2)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 48, ctx->GetU64(2));
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 48));
        }
        else
        {
            // Mode 0 replaces the stored value with the amount. The constant 2 is loaded alongside
            // for the next test.
            bool bc_0 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(2, (int)2);
            if (bc_0)
            {
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 48, ctx->GetU64(5));
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 48));
            }
            else
            {
                // Mode 2 adds the amount to the word at offset 20 using 32-bit arithmetic and
                // stores the zero-extended sum. A word of 100 and an amount of -10 store 90. Any
                // other mode leaves the stored value unchanged and just reads it.
                bool bc_1 = ctx->GetU64(6) == ctx->GetU64(2);
                if (bc_1)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20)));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + ctx->GetS32(5)));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2)) << 32));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2)) >> 32));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 48, ctx->GetU64(2));
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 48));
                }
                else
                {
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 48));
                }
            }
        }
        // The shift left and arithmetic shift right return the low 32 bits sign-extended:
        // 0x1_00000005 gives 5, and 0xFFFFFFFF gives -1.
        ctx->SetU64(2, (ulong)((ctx->GetU64(2)) << 32));
        ctx->SetS64(2, (long)ctx->GetS64(2) >> 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns zero without touching memory.
    /// </summary>
    public static unsafe void sub_003E1520(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E1520u, ctx, ram)) return;
        ctx->SetU64(2, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Reads the 64-bit value at offset 48 and returns its low 32 bits, sign-extended as in
    /// sub_003E14C8.
    /// </summary>
    public static unsafe void sub_003E1528(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E1528u, ctx, ram)) return;
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + 48));
        ctx->SetU64(2, (ulong)((ctx->GetU64(2)) << 32));
        ctx->SetS64(2, (long)ctx->GetS64(2) >> 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns zero without touching memory.
    /// </summary>
    public static unsafe void sub_003E1540(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3E1540u, ctx, ram)) return;
        ctx->SetU64(2, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
