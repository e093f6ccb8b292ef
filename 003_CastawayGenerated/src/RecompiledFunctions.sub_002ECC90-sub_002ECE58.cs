/*
 * Two routines work on guest registers held in CpuContext and on guest memory through Ps2Memory.
 * Register 29 serves as the stack pointer, register 31 as the return address, and register 0 as
 * the zero value. sub_002ECC90 takes an object address in register 4, a mode in register 5 and a
 * flag in register 6. It stores the mode at offset 144, then passes fixed arguments and optional
 * table entries to sub_0027A1D0. sub_002ECE58 reads offset 144 of its own argument to choose a
 * helper, gets a buffer from sub_00344028, walks it with counted helper calls, and returns the
 * buffer in register 2.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    // sub_002ECC90 at 0x002ECC90
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_002ECC90(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the whole body is skipped, so no frame is built and no
        // registers are saved or restored here.
        if (RuntimeDispatcher.CheckEntry(0x002ECC90u, ctx, ram)) return;

        // Prologue
        ctx->SetS32(29, (int)ctx->GetS32(29) + -80);
        // Registers 16 through 19 are saved as full 128-bit values at sp+64, +48, +32 and +16, and
        // the return address at sp+0; the epilogue reads them back from the same offsets, so both
        // sides must change together.
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48u), ctx->GetVec(17));
        // Register 16 keeps the object address and register 17 keeps the third argument for the
        // whole call, because argument registers 4 to 7 are reused for every callee.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32u), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16u), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));

        // The mode is written at offset 144 first; only values 0 and 1 survive there, and any
        // other value is replaced with zero just below.
        bool modeIsZero = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(5));
        bool modeIsOne = false;
        if (!modeIsZero)
        {
            ctx->SetS32(2, 1);
            modeIsOne = ctx->GetU64(5) == ctx->GetU64(2);
            // Register 2 is set to the constant base before branching, because the mode-1 path
            // below uses it without setting it again.
            ctx->SetS32(2, (int)5046272u);
            if (!modeIsOne)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(0));
            }
        }

        // Modes 0 and other values take this path, and mode 1 takes the else path; the two paths
        // differ only in the constants passed to sub_0027A1D0 and in the table base.
        if (!modeIsOne)
        {
            ctx->SetS32(2, (int)5046272u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16)));
            // A call happens only when both the word at offset 0 and the word at offset 28 are
            // non-zero; the word at offset 28 becomes the first argument and the word at offset
            // 124 the fourth.
            bool firstEmpty = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (int)((int)ctx->GetU32(2) + 19232));
            bool reload = true;
            if (!firstEmpty)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + 28u)));
                bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (int)5046272u);
                if (noTarget)
                {
                    reload = false;
                }
                else
                {
                    // Register 6 is built from an upper constant and then OR-ed with a low 16-bit
                    // constant, giving the third argument; register 8 is cleared as a further zero
                    // argument.
                    ctx->SetS32(6, -1775828992);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + 124u)));
                    ctx->SetU64(6, ctx->GetU64(6) | 32421ul);
                    ctx->SetU64(31, (ulong)0x002ECCF8u);
                    ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                }
            }
            // After sub_0027A1D0 returns, registers 2 and 3 may hold the callee's values, so the
            // base and the word at offset 0 are reloaded. When the word at offset 28 was zero and
            // no call happened, register 3 already holds the word at offset 0 and is kept.
            if (reload)
            {
                ctx->SetS32(2, (int)5046272u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16)));
            }

            bool secondEmpty = ctx->GetU64(3) == ctx->GetU64(0);
            // The second call uses an address sixteen bytes past the first one, derived from the
            // same base in register 2.
            ctx->SetS32(5, (int)((int)ctx->GetU32(2) + 19248));
            if (!secondEmpty)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + 28u)));
                bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(6, 184090624);
                if (!noTarget)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + 124u)));
                    ctx->SetU64(6, ctx->GetU64(6) | 64844ul);
                    ctx->SetU64(31, (ulong)0x002ECD24u);
                    ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                }
            }

            // The nine-step table loop runs only when the third argument, now in register 17, is
            // non-zero; register 17 is then reused as the loop counter.
            bool skipSlots = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (!skipSlots)
            {
                ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                // Register 18 walks a table of 32-bit words, starting at a fixed address and
                // advancing 4 bytes per step. Register 19 holds the object address plus 136, which
                // is passed to sub_002E8688 each step.
                ctx->SetS32(18, (int)((int)ctx->GetU32(2) + -25216));
                ctx->SetS32(19, (int)((int)ctx->GetU32(16) + 136));
                bool more;
                do
                {
                    ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)0x002ECD44u);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    // sub_002E8688 receives the object address plus 136 and the step index, and
                    // its result becomes the second argument of sub_0027A1D0.
                    sub_002E8688(ctx, ram);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    // The words at offsets 0 and 28 are read again on every step rather than once,
                    // so a change made by a callee is seen on the next step.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16)));
                    bool empty = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(18)));
                    if (!empty)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + 28u)));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + 124u)));
                            ctx->SetU64(31, (ulong)0x002ECD6Cu);
                            ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                            sub_0027A1D0(ctx, ram);
                        }
                    }
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    // The counter runs 0 to 8: after the step with index 8 it becomes 9, 9 < 9 is
                    // false, and the loop ends after nine steps.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 9L ? 1 : 0));
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(18, ctx->GetS32(18) + 4);
                } while (more);
            }
        }
        else
        {
            // This is the mode-1 path. Register 2 still holds the base set before the mode test,
            // so the first argument address matches the other path.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16)));
            bool firstEmpty = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (int)((int)ctx->GetU32(2) + 19232));
            bool reload = true;
            if (!firstEmpty)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + 28u)));
                bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (int)5046272u);
                if (noTarget)
                {
                    reload = false;
                }
                else
                {
                    ctx->SetS32(6, -1488060416);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + 124u)));
                    ctx->SetU64(6, ctx->GetU64(6) | 13181ul);
                    ctx->SetU64(31, (ulong)0x002ECDB0u);
                    ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                }
            }
            if (reload)
            {
                ctx->SetS32(2, (int)5046272u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16)));
            }

            bool secondEmpty = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (int)((int)ctx->GetU32(2) + 19248));
            if (!secondEmpty)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + 28u)));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetS32(6, -1275985920);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + 124u)));
                    ctx->SetU64(6, ctx->GetU64(6) | 11584ul);
                    ctx->SetU64(31, (ulong)0x002ECDE0u);
                    ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                }
            }

            bool skipSlots = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (!skipSlots)
            {
                ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                // The table here starts 40 bytes after the table used on the other path, and it is
                // indexed the same way.
                ctx->SetS32(18, (int)((int)ctx->GetU32(2) + -25176));
                ctx->SetS32(19, (int)((int)ctx->GetU32(16) + 136));
                bool more;
                do
                {
                    ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)0x002ECE04u);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    sub_002E8688(ctx, ram);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(16)));
                    bool empty = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)ctx->GetU32(18)));
                    if (!empty)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + 28u)));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(16) + 124u)));
                            ctx->SetU64(31, (ulong)0x002ECE2Cu);
                            ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                            sub_0027A1D0(ctx, ram);
                        }
                    }
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 9L ? 1 : 0));
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(18, ctx->GetS32(18) + 4);
                } while (more);
            }
        }

        // The saved registers and the return address are restored before the frame is released, so
        // the caller sees its registers 16 to 19 unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));

    // Epilogue
        ctx->SetS32(29, (int)ctx->GetS32(29) + 80);
        // The restored register 31 is handed to the dispatcher as the address to continue at.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // sub_002ECE58 at 0x002ECE58
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_002ECE58(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the body is skipped, so the argument in register 4 is
        // never used.
        if (RuntimeDispatcher.CheckEntry(0x002ECE58u, ctx, ram)) return;

        // Prologue
        ctx->SetS32(29, (int)ctx->GetS32(29) + -112);
        // Six 128-bit registers, 16 through 21, and the return address are saved in a 112-byte
        // frame; the restore block reads the same offsets.
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16u), ctx->GetVec(21));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32u), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));

        ctx->SetU64(31, (ulong)0x002ECE84u);
        // Register 21 starts at zero and stays zero unless the mode at offset 144 is 0 or 1. It
        // acts as the limit that decides which flag each later sub_003D6990 call gets.
        ctx->SetU64(21, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0024DE38(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // If sub_0024DE38 returns zero, no helper is called and the limit stays zero. Otherwise
        // its result is passed as the argument to the helper chosen below.
        bool noSource = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(16, 28);
        if (!noSource)
        {
            // Offset 144 of the argument is where sub_002ECC90 stores its mode. A mode other than
            // 0 or 1 calls neither helper.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(int)((int)ctx->GetU32(17) + 144u)));
            bool modeIsZero = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (modeIsZero)
            {
                ctx->SetU64(31, (ulong)0x002ECEB4u);
                sub_001FA0F0(ctx, ram);
                ctx->SetU64(21, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(16, 28);
            }
            else if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetU64(31, (ulong)0x002ECEC4u);
                sub_001F9FE8(ctx, ram);
                ctx->SetU64(21, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(16, 28);
            }
        }
        // Register 16 is 28 on every path and is passed to sub_00344028. It is also used later as
        // the third argument of sub_0047C480.
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));

        ctx->SetU64(31, (ulong)0x002ECED8u);
        ctx->SetS32(19, (int)9u);
        sub_00344028(ctx, ram);
        // The counter in register 17 starts at 1, and the buffer returned by sub_00344028 is kept
        // in register 18 until it is returned.
        ctx->SetS32(17, (int)(ctx->GetU32(0) | 1u));
        ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)0x002ECEF0u);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // sub_0047C480 receives the buffer, zero and 28.
        sub_0047C480(ctx, ram);

        bool noItems = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetU64(16, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        if (!noItems)
        {
            ctx->SetS32(20, (int)5046272u);
            // The flag for each step is computed before the counter is incremented. With a limit
            // of 3, counters 1 to 3 pass 1 and counters 4 to 9 pass 0.
            ctx->SetU64(2, (ulong)(ctx->GetS64(21) < ctx->GetS64(17) ? 1 : 0));
            bool more;
            do
            {
                bool pastLimit = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                if (!pastLimit)
                {
                    ctx->SetS32(5, ctx->GetS32(20) + 19496);
                    ctx->SetU64(31, (ulong)0x002ECF14u);
                    ctx->SetS32(6, 1);
                    // Both branches pass the buffer cursor and the same fixed address, and differ
                    // only in the value in register 6.
                    sub_003D6990(ctx, ram);
                }
                else
                {
                    ctx->SetS32(5, ctx->GetS32(20) + 19496);
                    ctx->SetU64(31, (ulong)0x002ECF28u);
                    ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_003D6990(ctx, ram);
                }
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)0x002ECF34u);
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                sub_0047CA6C(ctx, ram);
                // The cursor in register 16 advances by whatever sub_0047CA6C returns, so each
                // step's size comes from that call.
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                // The loop continues while the incremented counter does not exceed register 19,
                // set to 9 earlier. Register 2 is then refilled with the limit comparison for the
                // next step.
                ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(17) ? 1 : 0));
                more = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, (ulong)(ctx->GetS64(21) < ctx->GetS64(17) ? 1 : 0));
            } while (more);
        }

        // The buffer from sub_00344028 is returned in register 2, not the advanced cursor.
        ctx->SetU64(2, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));

    // Epilogue
        ctx->SetS32(29, (int)ctx->GetS32(29) + 112);
        // The restored register 31 is handed to the dispatcher once the frame has been released.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
