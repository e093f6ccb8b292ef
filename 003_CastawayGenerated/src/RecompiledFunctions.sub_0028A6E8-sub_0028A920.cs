/*
 * Two routines each take three arguments in registers 4, 5 and 6 and keep them in saved registers
 * across calls. sub_0028A6E8 passes its second argument to sub_0047C808 against five fixed
 * addresses in turn. When a result is zero it runs a branch that reports through sub_0034A810 and
 * sub_003DFCA0 and may call a handler read from the first argument's block. sub_0028A920 tests the
 * same argument with sub_0047C808 and sub_0047CBB0, builds a small key from two of its bytes, and
 * uses a table lookup to pick what it writes into the buffer given as its third argument. The
 * private helpers hold the shared tails of these paths, and each relies on the registers and stack
 * frame the routine that calls it set up.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 is the stack pointer and register 31 the return address. The 64-byte frame holds
    /// ra at +0x0, register 18 at +0x10, register 17 at +0x20 and register 16 at +0x30. Every exit
    /// runs through Leave_0028A6E8, which restores them.
    /// </summary>
    public static unsafe void sub_0028A6E8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the body is skipped entirely.
        if (RuntimeDispatcher.CheckEntry(0x0028A6E8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(17));
        // The three arguments are moved into registers 17, 16 and 18 (first, second and third) so
        // that they survive the calls below, which may overwrite registers 4 to 7.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // Addresses are built in two halves: 0x4C << 16 gives 0x4C0000, and adding 0x6310 below
        // gives 0x4C6310 as the first argument.
        ctx->SetS32(4, (int)(0x4c << 16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // Register 31 is loaded with the address following the call, so the callee can save it and
        // hand it to RuntimeDispatcher.OnReturn, as Leave_0028A6E8 does here.
        ctx->SetU64(31, 0x0028a714u);
        ctx->SetS32(4, ctx->GetS32(4) + (int)(ushort)0x6310);
        sub_0047C808(ctx, ram);
        // A zero result from sub_0047C808 selects the branch below. A nonzero result moves on to
        // the next address in the chain.
        bool matched = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 4 is reset to the upper half before the branch, so the next test only has to
        // add its low half (0x6340, 0x6368, and so on).
        ctx->SetS32(4, (int)(0x4c << 16));
        if (!matched)
        {
            // The word at offset 0x398 of the first argument's block decides between calling
            // sub_00290B28 and the reporting path.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x398)));
            bool noHandler = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            if (!noHandler)
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0028a734u);
                // sub_00290B28 receives the first-argument word, the second and third arguments,
                // and 0x1000 in register 7.
                ctx->SetS32(7, (int)(ushort)0x1000);
                sub_00290B28(ctx, ram);
                // Register 16 is reloaded here, so Leave is told to restore only register 17 along
                // with register 18 and ra.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
                Leave_0028A6E8(ctx, ram, false, true);
                return;
            }
            // This is the reporting path: a0 = 0x514D30, a1 = 0x4C6628, a2 = 0. If sub_0034A810
            // returns a nonzero pointer, the word it points to becomes the second argument of
            // sub_003DFCA0; otherwise that argument is zero.
            ctx->SetS32(4, (int)(0x51 << 16));
            ctx->SetS32(5, (int)(0x4c << 16));
            ctx->SetS32(5, ctx->GetS32(5) + (int)(ushort)0x6628);
            ctx->SetS32(4, ctx->GetS32(4) + (int)(ushort)0x4d30);
            ctx->SetU64(31, 0x0028a754u);
            ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 0x0028a768u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // sub_003DFCA0 always receives the routine's third argument as its first argument in
            // this file.
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, (int)(0x4c << 16));
            // Register 2 takes the first word of the first argument's block, and a1 becomes
            // 0x4C6330. CheckHandler_0028A6E8 returns whether register 17 still has to be
            // restored.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            ctx->SetS32(5, ctx->GetS32(3) + (int)(ushort)0x6330);
            Leave_0028A6E8(ctx, ram, false, CheckHandler_0028A6E8(ctx, ram));
            return;
        }

        // Register 5 is reloaded from register 16 because the previous call may have changed it.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0028a784u);
        ctx->SetS32(4, ctx->GetS32(4) + (int)(ushort)0x6340);
        sub_0047C808(ctx, ram);
        matched = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (int)(0x4c << 16));
        if (!matched)
        {
            ctx->SetS32(4, (int)(0x51 << 16));
            ctx->SetS32(5, (int)(0x4c << 16));
            ctx->SetS32(5, ctx->GetS32(5) + (int)(ushort)0x6738);
            ctx->SetS32(4, ctx->GetS32(4) + (int)(ushort)0x4d30);
            ctx->SetU64(31, 0x0028a7a4u);
            ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 0x0028a7b8u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, (int)(0x4c << 16));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            // A zero first word, or a zero word at offset 0x1C, ends this branch without calling
            // the handler.
            bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + (int)(ushort)0x6408);
            if (noEntry)
            {
                Leave_0028A6E8(ctx, ram, true, true);
                return;
            }
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1c)));
            bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, 0x11760000);
            if (noTarget)
            {
                Leave_0028A6E8(ctx, ram, true, true);
                return;
            }
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x7c)));
            // The two halves give 0x11769DAE in the low word of register 6, which is passed along
            // with a0 = word at +0x1C, a1 = 0x4C6408 and a3 = word at +0x7C.
            ctx->SetU64(6, ctx->GetU64(6) | 0x00009DAE);
            InvokeHandler_0028A6E8(ctx, ram);
            // InvokeHandler_0028A6E8 has already reloaded register 16, so Leave skips it.
            Leave_0028A6E8(ctx, ram, false, true);
            return;
        }

        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0028a7ecu);
        ctx->SetS32(4, ctx->GetS32(4) + (int)(ushort)0x6368);
        sub_0047C808(ctx, ram);
        matched = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (int)(0x4c << 16));
        if (!matched)
        {
            ctx->SetS32(4, (int)(0x51 << 16));
            ctx->SetS32(5, (int)(0x4c << 16));
            ctx->SetS32(5, ctx->GetS32(5) + (int)(ushort)0x6748);
            ctx->SetS32(4, ctx->GetS32(4) + (int)(ushort)0x4d30);
            ctx->SetU64(31, 0x0028a80cu);
            ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 0x0028a820u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, (int)(0x4c << 16));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(3) + (int)(ushort)0x6438);
            if (noEntry)
            {
                Leave_0028A6E8(ctx, ram, true, true);
                return;
            }
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1c)));
            bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 16 is restored before the test, so both exits below pass false for it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
            if (noTarget)
            {
                Leave_0028A6E8(ctx, ram, false, true);
                return;
            }
            ctx->SetS32(6, unchecked((int)0x84cd0000));
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x7c)));
            // The low word becomes 0x84CD099E. a1 is 0x4C6438 from the step above.
            ctx->SetU64(6, ctx->GetU64(6) | 0x0000099E);
            InvokeHandler_0028A6E8(ctx, ram);
            Leave_0028A6E8(ctx, ram, false, true);
            return;
        }

        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0028a858u);
        ctx->SetS32(4, ctx->GetS32(4) + (int)(ushort)0x6390);
        sub_0047C808(ctx, ram);
        matched = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (int)(0x4c << 16));
        if (!matched)
        {
            ctx->SetS32(4, (int)(0x51 << 16));
            ctx->SetS32(5, (int)(0x4c << 16));
            ctx->SetS32(5, ctx->GetS32(5) + (int)(ushort)0x6758);
            ctx->SetS32(4, ctx->GetS32(4) + (int)(ushort)0x4d30);
            ctx->SetU64(31, 0x0028a878u);
            ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 0x0028a88cu);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetS32(3, (int)(0x4c << 16));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            ctx->SetS32(5, ctx->GetS32(3) + (int)(ushort)0x6468);
            // This is the same tail as the first branch, with a1 = 0x4C6468 instead of 0x4C6330.
            Leave_0028A6E8(ctx, ram, false, CheckHandler_0028A6E8(ctx, ram));
            return;
        }

        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0028a8d4u);
        ctx->SetS32(4, ctx->GetS32(4) + (int)(ushort)0x63b8);
        sub_0047C808(ctx, ram);
        matched = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Both outcomes of the fifth test leave, so register 16 is reloaded first. A nonzero
        // result returns without reporting.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        if (matched)
        {
            Leave_0028A6E8(ctx, ram, false, true);
            return;
        }
        ctx->SetS32(4, (int)(0x51 << 16));
        ctx->SetS32(5, (int)(0x4c << 16));
        ctx->SetS32(5, ctx->GetS32(5) + (int)(ushort)0x6570);
        ctx->SetS32(4, ctx->GetS32(4) + (int)(ushort)0x4d30);
        ctx->SetU64(31, 0x0028a8f4u);
        ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        sub_0034A810(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 0x0028a908u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        // The report with 0x4C6570 runs only when the fifth sub_0047C808 call returns zero.
        Leave_0028A6E8(ctx, ram, true, true);
    }

    /// <summary>
    /// Returns true when register 17 still needs restoring by Leave. That covers a zero first word
    /// (nothing invoked) and the case where the handler ran. When the word at +0x1C is zero, it
    /// restores register 17 itself and returns false so Leave does not read it again.
    /// </summary>
    private static unsafe bool CheckHandler_0028A6E8(CpuContext* ctx, byte* ram)
    {
        bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        if (noEntry)
            return true;
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1c)));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
            return false;
        }
        // 0xAC090000 | 0xB4A8 gives 0xAC09B4A8 in the low word of register 6. Registers 4, 5 and 7
        // hold the +0x1C word, the address the caller chose, and the +0x7C word.
        ctx->SetS32(6, unchecked((int)0xac090000));
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x7c)));
        ctx->SetU64(6, ctx->GetU64(6) | 0x0000B4A8);
        InvokeHandler_0028A6E8(ctx, ram);
        return true;
    }

    /// <summary>
    /// Callers load registers 4 to 7 first. This helper zeroes register 8 as a fifth argument,
    /// calls sub_0027A1D0, then reloads register 16, which is why callers pass restoreS0 = false
    /// afterward.
    /// </summary>
    private static unsafe void InvokeHandler_0028A6E8(CpuContext* ctx, byte* ram)
    {
        ctx->SetU64(31, 0x0028a8c0u);
        ctx->SetU64(8, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        sub_0027A1D0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
    }

    /// <summary>
    /// The flags let paths that already reloaded registers 16 or 17 skip reloading them. Register
    /// 18 and ra are always restored from +0x10 and +0x0.
    /// </summary>
    private static unsafe void Leave_0028A6E8(CpuContext* ctx, byte* ram, bool restoreS0, bool restoreS1)
    {
        if (restoreS0)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        if (restoreS1)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Popping the 64 bytes must come after every stack read, because the restores above are
        // addressed from the current register 29.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Control continues at the restored return address through the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The 208-byte frame saves ra at +0x80 and registers 19, 18, 17 and 16 at +0x90, +0xA0, +0xB0
    /// and +0xC0. The area below +0x80 holds the keys and buffers used by the helpers. The
    /// arguments go to register 18 (first), register 16 (second) and register 19 (third, the output
    /// buffer).
    /// </summary>
    public static unsafe void sub_0028A920(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0028A920u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xa0, ctx->GetVec(18));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xc0, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(0x4c << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xb0, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0028a950u);
        ctx->SetS32(4, ctx->GetS32(4) + (int)(ushort)0x6310);
        sub_0047C808(ctx, ram);
        bool matched = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (int)(0x4c << 16));
        // A zero result reports into the output buffer with a1 = 0x4C6770 through
        // CopyText_0028A920, which adds 0x4D30 to register 4.
        if (!matched)
        {
            ctx->SetS32(4, (int)(0x51 << 16));
            ctx->SetS32(5, (int)(0x4c << 16));
            ctx->SetS32(5, ctx->GetS32(5) + (int)(ushort)0x6770);
            CopyText_0028A920(ctx, ram);
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + (int)(ushort)0x6790);
            ctx->SetU64(31, 0x0028a978u);
            // sub_0047CBB0 gets a0 = 0x4C6790, the second argument and 11. A nonzero result goes
            // to BuildRecord_0028A920.
            ctx->SetS32(6, (int)(ushort)0xb);
            sub_0047CBB0(ctx, ram);
            bool other = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, (int)(0x4c << 16));
            if (other)
            {
                BuildRecord_0028A920(ctx, ram);
            }
            else
            {
                // A three-byte key is built at the stack top: byte 11 of the second argument, then
                // byte 12, then a zero byte. Its address goes to sub_003E0188.
                ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 12) & 0xff));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 11) & 0xff));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x1, (byte)(int)(ctx->GetU32(3)));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x0, (byte)(int)(ctx->GetU32(2)));
                ctx->SetU64(31, 0x0028a99cu);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x2, (byte)(int)(ctx->GetU32(0)));
                sub_003E0188(ctx, ram);
                // The result indexes words at offset 0x3E8 of the first argument's block. For
                // example, a result of 2 gives 2 << 2 = 8, so the word is read from first + 0x3F0.
                ctx->SetS32(2, (int)(((uint)ctx->GetS32(2)) << 2));
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x3e8)));
                // The unsigned 64-bit compare lets only values 0 to 7 through. Anything else,
                // including a negative word, skips straight to the epilogue without writing
                // output.
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 8ul ? 1 : 0));
                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(0x4c << 16));
                if (!outOfRange)
                {
                    // The value indexes a table at 0x4C6850. For example, 3 << 2 = 12 reads the
                    // entry at 0x4C685C; if that holds 0x0028A9FC, a1 becomes 0x4C67E0.
                    ctx->SetS32(3, (int)(((uint)ctx->GetS32(3)) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + (int)(ushort)0x6850);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                    uint target = ctx->GetU32(4);
                    // Each of the eight known entries picks a different a1 for the same report. A
                    // value matching none of them is handed to the dispatcher.
                    switch (target)
                    {
                        case 0x0028A9CCu:
                            ctx->SetS32(4, (int)(0x51 << 16));
                            ctx->SetS32(5, (int)(0x4c << 16));
                            ctx->SetS32(5, ctx->GetS32(5) + (int)(ushort)0x67a0);
                            break;
                        case 0x0028A9DCu:
                            ctx->SetS32(4, (int)(0x51 << 16));
                            ctx->SetS32(5, (int)(0x4c << 16));
                            ctx->SetS32(5, ctx->GetS32(5) + (int)(ushort)0x67b0);
                            break;
                        case 0x0028A9ECu:
                            ctx->SetS32(4, (int)(0x51 << 16));
                            ctx->SetS32(5, (int)(0x4c << 16));
                            ctx->SetS32(5, ctx->GetS32(5) + (int)(ushort)0x67c8);
                            break;
                        case 0x0028A9FCu:
                            ctx->SetS32(4, (int)(0x51 << 16));
                            ctx->SetS32(5, (int)(0x4c << 16));
                            ctx->SetS32(5, ctx->GetS32(5) + (int)(ushort)0x67e0);
                            break;
                        case 0x0028AA0Cu:
                            ctx->SetS32(4, (int)(0x51 << 16));
                            ctx->SetS32(5, (int)(0x4c << 16));
                            ctx->SetS32(5, ctx->GetS32(5) + (int)(ushort)0x67f0);
                            break;
                        case 0x0028AA1Cu:
                            ctx->SetS32(4, (int)(0x51 << 16));
                            ctx->SetS32(5, (int)(0x4c << 16));
                            ctx->SetS32(5, ctx->GetS32(5) + (int)(ushort)0x6800);
                            break;
                        case 0x0028AA2Cu:
                            ctx->SetS32(4, (int)(0x51 << 16));
                            ctx->SetS32(5, (int)(0x4c << 16));
                            ctx->SetS32(5, ctx->GetS32(5) + (int)(ushort)0x6818);
                            break;
                        case 0x0028AA3Cu:
                            ctx->SetS32(4, (int)(0x51 << 16));
                            ctx->SetS32(5, (int)(0x4c << 16));
                            ctx->SetS32(5, ctx->GetS32(5) + (int)(ushort)0x6828);
                            break;
                        default:
                            // This exit returns at once and does not run the epilogue below.
                            RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                            return;
                    }
                    CopyText_0028A920(ctx, ram);
                }
            }
        }
        // Every other path ends here, restoring the four saved registers and ra before popping 208
        // bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xc0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xb0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xa0));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Callers must leave 0x510000 in register 4 and the chosen address in register 5. Adding
    /// 0x4D30 gives 0x514D30. As in sub_0028A6E8, the word behind a nonzero result of sub_0034A810
    /// (or zero) is passed with the output buffer in register 19 to sub_003DFCA0.
    /// </summary>
    private static unsafe void CopyText_0028A920(CpuContext* ctx, byte* ram)
    {
        ctx->SetS32(4, ctx->GetS32(4) + (int)(ushort)0x4d30);
        ctx->SetU64(31, 0x0028aa54u);
        ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        sub_0034A810(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0028aa68u);
        sub_003DFCA0(ctx, ram);
    }

    /// <summary>
    /// Runs only when the sub_0047CBB0 test in the caller was nonzero. Register 4 holds 0x4C0000 on
    /// entry, so a0 becomes 0x4C6838 and the length argument is 10.
    /// </summary>
    private static unsafe void BuildRecord_0028A920(CpuContext* ctx, byte* ram)
    {
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + (int)(ushort)0x6838);
        ctx->SetU64(31, 0x0028aa80u);
        ctx->SetS32(6, (int)(ushort)0xa);
        sub_0047CBB0(ctx, ram);
        // A nonzero result returns to the caller, whose epilogue restores everything.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            return;
        // This builds the same three-byte key as the caller, but at +0x10, so the byte at +0x0 is
        // not reused.
        ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 12) & 0xff));
        ctx->SetS32(4, ctx->GetS32(29) + 0x10);
        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 11) & 0xff));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x11, (byte)(int)(ctx->GetU32(3)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x10, (byte)(int)(ctx->GetU32(2)));
        ctx->SetU64(31, 0x0028aaa4u);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x12, (byte)(int)(ctx->GetU32(0)));
        sub_003E0188(ctx, ram);
        ctx->SetS32(2, (int)(((uint)ctx->GetS32(2)) << 2));
        // The word at offset 0x380 of the first argument's block is used as an end address: every
        // read below sits at a negative offset from it.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x380)));
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
        // Registers 16 and 17 are reused as locals (+0x20 buffer and the +0x3E8 table word). The
        // caller's prologue saved them and its epilogue restores them.
        ctx->SetS32(16, ctx->GetS32(29) + 0x20);
        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x3e8)));
        ctx->SetS32(5, ctx->GetS32(29) + 0x40);
        // Left/right pairs read eight unaligned bytes each (for example, end-60 through end-53
        // into register 2), so the source needs no 8-byte alignment.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 53u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 60u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) - 45u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) - 52u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) - 37u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) - 44u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) - 29u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) - 36u);
        // The store pairs write the same way. This batch moves end-60 through end-29 into +0x40
        // through +0x5F.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x40);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0x4f);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0x48);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 0x57);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0x50);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 0x5f);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 0x58);
        // The second batch copies 24 more bytes plus the word at end-4. Together with the first,
        // all 60 bytes from end-60 to end-1 land at +0x40 through +0x7B.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 21u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) - 28u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) - 13u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) - 20u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) - 5u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) - 12u);
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 4u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x67);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x60);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0x6f);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0x68);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 0x77);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0x70);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x78, ctx->GetU32(8));
        ctx->SetU64(31, 0x0028ab3cu);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_0028BFE8 receives the first argument and, in register 5, the +0x40 copy.
        sub_0028BFE8(ctx, ram);
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0028ab50u);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_0028BA30 gets the first argument, the +0x20 buffer, the previous result and the
        // table word loaded into register 17.
        sub_0028BA30(ctx, ram);
        ctx->SetU64(31, 0x0028ab58u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The sub_0047CA6C result on the +0x20 buffer, plus one, is passed with the output buffer
        // to sub_003444A8.
        sub_0047CA6C(ctx, ram);
        ctx->SetS32(5, ctx->GetS32(2) + 1);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0028ab68u);
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003444A8(ctx, ram);
        ctx->SetU64(31, 0x0028ab70u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        // A zero halfword is written at output + 2 * result. For example, a result of 5 writes it
        // at output + 10.
        ctx->SetS32(2, (int)(((uint)ctx->GetS32(2)) << 1));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(int)(ctx->GetU32(0)));
    }
}
