/*
 * Two routines append entries to a halfword buffer in emulated PS2 memory, with the CPU registers
 * reached through ctx and memory through ram. Each saves the registers it uses on a stack frame
 * addressed by register 29 and calls sub_0046B210. If the word at 0x4A495C is -1, it sets that
 * word to its own marker (30 or 34) and zeroes the index word at 0x4A4958. Otherwise it calls
 * sub_00484B68 three times and keeps the index. Each value goes to 0x5A9A40 plus twice the index,
 * skipped with two sub_00484B68 calls instead whenever the halfword at 0x4A4698 equals 1. Both end
 * by calling sub_004648D8 and sub_0046B248, then pass register 31 to RuntimeDispatcher.OnReturn;
 * sub_00467670 only raises register 29 by 96 and continues into sub_00467678.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled function at 0x004673A8.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_004673A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no register or memory below
        // is touched.
        if (RuntimeDispatcher.CheckEntry(0x004673A8U, ctx, ram)) return;
        // Opens a 128-byte frame with register 29 as the stack pointer: registers 16 to 22 are
        // saved at offsets 0x10 through 0x70 and register 31 at offset 0, and the epilogue reads
        // them back from the same offsets before adding 128.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60U, ctx->GetVec(17));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50U, ctx->GetVec(18));
        {
            // Register 17 holds -1 for the rest of the routine and is the value the first argument
            // is compared against.
            ctx->SetS32(17, -1);
        }
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40U, ctx->GetVec(19));
        // Adding register 0 copies a value: the arguments in registers 4, 5, 6 and 8 move into 18,
        // 19, 20 and 21 so they survive the calls below, and register 7 moves into 22 just before
        // the first call.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30U, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20U, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70U, ctx->GetVec(16));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is loaded with a resume address before each call, as a call instruction
        // would; the copy saved at offset 0 is what the routine finally returns through.
        ctx->SetU64(31, 4617192UL);
        ctx->SetU64(22, ctx->GetU64(7) + ctx->GetU64(0));
        sub_0046B210(ctx, ram);
        // A first argument of -1 is replaced by the result sub_0046AB70 leaves in register 2, so
        // every later use of register 18, including the returned value, sees the substituted
        // value.
        bool v0 = !(ctx->GetU64(18) == ctx->GetU64(17));
        ctx->SetS32(16, 4849664);
        if (!v0)
        {
            ctx->SetU64(31, 4617208UL);
            sub_0046AB70(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // The word at 0x4A0000+0x495C decides whether a fresh sequence starts: only when it equals
        // -1 is it set to 30 and the index at 0x4A4958 reset to 0.
        ctx->SetS32(2, (int)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x495CU)));
        bool v1 = ctx->GetU64(2) == ctx->GetU64(17);
        ctx->SetS32(4, 5242880);
        // On any other word, sub_00484B68 runs three times with register 4 pointing 26664, 26704
        // and 26744 bytes past 0x500000, the second call also getting the word in register 5; the
        // index is kept, so appending continues after the existing entries.
        if (!v1)
        {
            ctx->SetU64(31, 4617232UL);
            ctx->SetS32(4, ctx->GetS32(4) + 26664);
            sub_00484B68(ctx, ram);
            ctx->SetS32(5, (int)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x495CU)));
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4617248UL);
            ctx->SetS32(4, ctx->GetS32(4) + 26704);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4617260UL);
            ctx->SetS32(4, ctx->GetS32(4) + 26744);
            sub_00484B68(ctx, ram);
            const int v2 = 0x1;
            ctx->SetS32(2, 4849664);
            // The constant is nonzero, so this jump is always taken and skips the reset, with
            // register 2 already holding 0x4A0000 as the next block expects.
            if (v2 != 0) goto L0;
        }
        ctx->SetS32(3, 4849664);
        ctx->SetS32(2, 30);
        // Register 0 supplies the zero written into the index.
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x495CU, ctx->GetU32(2));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4958U, ctx->GetU32(0));
        ctx->SetS32(2, 4849664);
        L0:
        ctx->SetS32(4, 1);
        // The halfword at 0x4A4698 is sign-extended and compared with 1; when it equals 1, this
        // value is not appended and sub_00484B68 is called with offsets 27152 and 27104 instead.
        ctx->SetS32(3, (int)((short)(global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x4698U))));
        bool v3 = !(ctx->GetU64(3) == ctx->GetU64(4));
        // Register 16 keeps 0x4A0000 as the base for every later re-read of that halfword.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        if (!v3)
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4617316UL);
            ctx->SetS32(4, ctx->GetS32(4) + 27152);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4617328UL);
            ctx->SetS32(4, ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
            const int v4 = 0x1;
            // Re-reading the halfword after the calls gives the next check its current value,
            // whichever path was taken.
            ctx->SetS32(3, (int)((short)(global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x4698U))));
            if (v4 != 0) goto L1;
        }
        ctx->SetS32(7, 4849664);
        ctx->SetS32(5, 5963776);
        // Appends register 18 as two halfwords, high half first: with index n from 0x4A4958, the
        // high 16 bits go to 0x5A9A40+2n, the low 16 bits to 0x5A9A40+2n+2, and the index becomes
        // n+2. For example 0x00012345 at n=4 writes 0x0001 at 0x5A9A48 and 0x2345 at 0x5A9A4A,
        // leaving the index at 6.
        ctx->SetS32(2, (int)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4958U)));
        // 0x5B0000 minus 26048 gives the buffer base 0x5A9A40.
        ctx->SetS32(5, ctx->GetS32(5) + -26048);
        ctx->SetS32(6, (int)(ctx->GetU32(18) >> 16));
        ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
        global::Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(6)));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        // Storing the advanced index before the low half is written is harmless, since the low
        // half's address was already computed from the old index.
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x4958U, ctx->GetU32(2));
        global::Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)(ctx->GetU32(18)));
        ctx->SetS32(3, (int)((short)(global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x4698U))));
        L1:
        ctx->SetS32(2, 1);
        bool v5 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(7, 4849664);
        // Same check and two-halfword append, here for register 19, the second argument.
        if (!v5)
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4617420UL);
            ctx->SetS32(4, ctx->GetS32(4) + 27152);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4617432UL);
            ctx->SetS32(4, ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
            const int v6 = 0x1;
            ctx->SetS32(3, (int)((short)(global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x4698U))));
            if (v6 != 0) goto L2;
        }
        ctx->SetS32(5, 5963776);
        ctx->SetS32(2, (int)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4958U)));
        ctx->SetS32(5, ctx->GetS32(5) + -26048);
        ctx->SetS32(6, (int)(ctx->GetU32(19) >> 16));
        ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
        global::Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(6)));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        global::Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)(ctx->GetU32(19)));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x4958U, ctx->GetU32(2));
        ctx->SetS32(3, (int)((short)(global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x4698U))));
        L2:
        ctx->SetS32(2, 1);
        bool v7 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(7, 4849664);
        // Same pattern for register 20; register 2 is prepared from register 22 on both paths
        // because the next block needs it either way.
        if (!v7)
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4617520UL);
            ctx->SetS32(4, ctx->GetS32(4) + 27152);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4617532UL);
            ctx->SetS32(4, ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
            const int v8 = 0x1;
            // Shifting register 22 left by 16 and, below, arithmetically right by 16 keeps only
            // its low halfword, sign-extended.
            ctx->SetS32(2, (int)(ctx->GetU32(22) << 16));
            if (v8 != 0) goto L3;
        }
        ctx->SetS32(5, 5963776);
        ctx->SetS32(2, (int)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4958U)));
        ctx->SetS32(5, ctx->GetS32(5) + -26048);
        ctx->SetS32(6, (int)(ctx->GetU32(20) >> 16));
        ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
        global::Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(6)));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        global::Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)(ctx->GetU32(20)));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x4958U, ctx->GetU32(2));
        ctx->SetS32(2, (int)(ctx->GetU32(22) << 16));
        L3:
        ctx->SetS32(4, (int)((short)(global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x4698U))));
        ctx->SetS32(3, 1);
        bool v9 = !(ctx->GetU64(4) == ctx->GetU64(3));
        ctx->SetS32(7, ctx->GetS32(2) >> 16);
        // This check calls sub_00484B68 with offset 27080 rather than 27152 before the 27104 call.
        if (!v9)
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4617624UL);
            ctx->SetS32(4, ctx->GetS32(4) + 27080);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4617636UL);
            ctx->SetS32(4, ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
            const int v10 = 0x1;
            ctx->SetS32(3, (int)((short)(global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x4698U))));
            if (v10 != 0) goto L4;
        }
        // Register 22 takes only one slot: its low halfword is written at 0x5A9A40+2n and the
        // index grows by 1, so later entries may start at an odd index.
        ctx->SetS32(5, 4849664);
        ctx->SetS32(3, 5963776);
        ctx->SetS32(4, (int)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4958U)));
        ctx->SetS32(3, ctx->GetS32(3) + -26048);
        ctx->SetS32(2, (int)(ctx->GetU32(4) << 1));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        global::Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(7)));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x4958U, ctx->GetU32(4));
        ctx->SetS32(3, (int)((short)(global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x4698U))));
        L4:
        ctx->SetS32(2, 1);
        bool v11 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(7, 4849664);
        // The last value, register 21 from the fifth argument, is appended as high and low
        // halfwords like the first three.
        if (!v11)
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4617708UL);
            ctx->SetS32(4, ctx->GetS32(4) + 27152);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4617720UL);
            ctx->SetS32(4, ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
        }
        else
        {
            ctx->SetS32(5, 5963776);
            ctx->SetS32(2, (int)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4958U)));
            ctx->SetS32(5, ctx->GetS32(5) + -26048);
            ctx->SetS32(6, (int)(ctx->GetU32(21) >> 16));
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
            global::Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(6)));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            global::Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)(ctx->GetU32(21)));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x4958U, ctx->GetU32(2));
        }
        // sub_004648D8 and then sub_0046B248 run on every path, whether or not anything was
        // appended.
        ctx->SetU64(31, 4617788UL);
        sub_004648D8(ctx, ram);
        ctx->SetU64(31, 4617796UL);
        sub_0046B248(ctx, ram);
        // The result in register 2 is the first argument or, if that was -1, the value substituted
        // for it.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70U));
        ctx->SetVec(17, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60U));
        ctx->SetVec(18, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50U));
        ctx->SetVec(19, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40U));
        ctx->SetVec(20, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30U));
        ctx->SetVec(21, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
        ctx->SetVec(22, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10U));
        ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Raising register 29 by 128 undoes the prologue, and OnReturn receives the restored
        // register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 0x00467670.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00467670(CpuContext* ctx, byte* ram)
    {
        // After the entry check, register 29 is raised by 96 and control goes straight into
        // sub_00467678, which runs its own entry check, frame and OnReturn; nothing follows that
        // call here.
        if (RuntimeDispatcher.CheckEntry(0x00467670U, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        sub_00467678(ctx, ram);
    }

    /// <summary>
    /// Recompiled function at 0x00467678.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00467678(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00467678U, ctx, ram)) return;
        // A 64-byte frame holds registers 16, 17 and 18 at offsets 0x30, 0x20 and 0x10, with
        // register 31 at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20U, ctx->GetVec(17));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetVec(18));
        // The first argument is kept in register 17 and the second in register 18 across the
        // calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        global::Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30U, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4617884UL);
        // Register 16 is set to 0x4A0000 here and used as the base of the state word once
        // sub_0046B210 returns.
        ctx->SetS32(16, 4849664);
        sub_0046B210(ctx, ram);
        // As in sub_004673A8, only a state word of -1 starts a fresh sequence, here marked with 34
        // and an index of 0; any other value leads to three sub_00484B68 calls and appending at
        // the existing index.
        ctx->SetS32(3, (int)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x495CU)));
        ctx->SetS32(2, -1);
        bool v0 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(4, 5242880);
        if (!v0)
        {
            ctx->SetU64(31, 4617908UL);
            ctx->SetS32(4, ctx->GetS32(4) + 26664);
            sub_00484B68(ctx, ram);
            ctx->SetS32(5, (int)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x495CU)));
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4617924UL);
            ctx->SetS32(4, ctx->GetS32(4) + 26704);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4617936UL);
            ctx->SetS32(4, ctx->GetS32(4) + 26744);
            sub_00484B68(ctx, ram);
            const int v1 = 0x1;
            ctx->SetS32(2, 4849664);
            if (v1 != 0) goto L0;
        }
        ctx->SetS32(3, 4849664);
        ctx->SetS32(2, 34);
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x495CU, ctx->GetU32(2));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4958U, ctx->GetU32(0));
        ctx->SetS32(2, 4849664);
        L0:
        ctx->SetS32(4, 1);
        // When the halfword at 0x4A4698 is not 1, the first argument is appended as high then low
        // halfword and the index advances by 2; when it is 1, sub_00484B68 runs with offsets 27152
        // and 27104.
        ctx->SetS32(3, (int)((short)(global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x4698U))));
        bool v2 = !(ctx->GetU64(3) == ctx->GetU64(4));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        if (!v2)
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4617992UL);
            ctx->SetS32(4, ctx->GetS32(4) + 27152);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4618004UL);
            ctx->SetS32(4, ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
            const int v3 = 0x1;
            ctx->SetS32(3, (int)((short)(global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x4698U))));
            if (v3 != 0) goto L1;
        }
        ctx->SetS32(7, 4849664);
        ctx->SetS32(5, 5963776);
        ctx->SetS32(2, (int)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4958U)));
        ctx->SetS32(5, ctx->GetS32(5) + -26048);
        ctx->SetS32(6, (int)(ctx->GetU32(17) >> 16));
        ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
        global::Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(6)));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        global::Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)(ctx->GetU32(17)));
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x4958U, ctx->GetU32(2));
        ctx->SetS32(3, (int)((short)(global::Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x4698U))));
        L1:
        ctx->SetS32(2, 1);
        bool v4 = !(ctx->GetU64(3) == ctx->GetU64(2));
        // Register 17 is reused as 0x4A0000 from here, since the first argument has already been
        // stored.
        ctx->SetS32(17, 4849664);
        // If the flag is 1, sub_00484B68 gets offset 27184 then 27104, and the second argument is
        // not stored.
        if (!v4)
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4618096UL);
            ctx->SetS32(4, ctx->GetS32(4) + 27184);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4618108UL);
            ctx->SetS32(4, ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
        }
        else
        {
            // Register 16 becomes the destination 0x5A9A40 plus twice the current index;
            // sub_0047C954 receives it in register 4 with the second argument in register 5, then
            // sub_0047CA6C receives the second argument alone.
            ctx->SetS32(16, 5963776);
            ctx->SetS32(2, (int)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4958U)));
            ctx->SetS32(16, ctx->GetS32(16) + -26048);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 1));
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetU64(31, 4618148UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            ctx->SetU64(31, 4618156UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            // The value sub_0047CA6C leaves in register 2 serves as a byte count: a zero byte is
            // written that many bytes past the destination, and the index grows by (count+2)/2,
            // rounded toward zero by adding the sign bit before the shift. A count of 5 puts the
            // zero at byte 5 and advances the index by 3, covering 6 bytes; a count of 4 also
            // advances by 3.
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
            // The index is read again here instead of reused, so the value present after the two
            // calls is the one advanced.
            ctx->SetS32(4, (int)(global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4958U)));
            ctx->SetS32(2, ctx->GetS32(2) + 2);
            global::Castaway.Core.Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)(ctx->GetU32(0)));
            ctx->SetS32(3, (int)(ctx->GetU32(2) >> 31));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x4958U, ctx->GetU32(4));
        }
        // As in sub_004673A8, sub_004648D8 and sub_0046B248 run on both paths, and the routine
        // sets no result register after them.
        ctx->SetU64(31, 4618200UL);
        sub_004648D8(ctx, ram);
        ctx->SetU64(31, 4618208UL);
        sub_0046B248(ctx, ram);
        ctx->SetVec(16, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30U));
        ctx->SetVec(17, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
        ctx->SetVec(18, global::Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10U));
        ctx->SetU64(31, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Releasing the 64-byte frame and passing the restored register 31 to OnReturn ends the
        // routine.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
