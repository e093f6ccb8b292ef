/*
 * Implements four entry points on a register-file CPU state: register 29 is the stack pointer, 31
 * the return address, 0 a zero source, 4 to 11 the arguments and 2 the result. sub_00477040,
 * sub_00477198 and sub_00477268 share one flow. Each checks that the word at 0x5ABBC0+36 is
 * non-zero and calls sub_004825B0 with the word at 0x4A4C14. Each then fills a request record and
 * passes it to sub_00485C18 with a command code; on success it stores that code at 0x4A4C10 and
 * returns 0. Failures return -100, -200, -210 or -91, and the last two first call sub_00482580
 * with the 0x4A4C14 word. sub_00477190 and sub_00477388 only raise the stack pointer and continue
 * into the next routine.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes six register arguments (4 to 9), copied into 22, 20, 16, 19, 17 and 18 so they
        /// outlive the calls; register 6, kept in 16, points to a zero-terminated string. The
        /// 160-byte frame holds nine saved 64-bit registers.
        /// </summary>
        public static unsafe void sub_00477040(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the method returns before any register or memory is
            // changed.
            if(RuntimeDispatcher.CheckEntry(0x00477040, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            ctx->SetS32(2, 5963776);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(22));
            // 5963776 - 17472 = 0x5ABBC0, kept in 23: its word at +36 gates the whole call, and
            // the block is the first argument to sub_00485C18.
            ctx->SetS32(23, ctx->GetS32(2) + -17472);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(20));
            // Adding register 0 is a plain 64-bit copy of the argument into a register saved in
            // this frame.
            ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(19));
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(18));
            ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(17));
            ctx->SetU64(18, ctx->GetU64(9) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(16));
            ctx->SetU64(17, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU64(31));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(21));
            ctx->SetS32(2, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 36)));
            var isReady = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            // A zero word at 0x5ABBC0+36 returns -100 without calling anything.
            if(!isReady)
            {
                ctx->SetS32(2, -100);
            }
            else
            {
                ctx->SetS32(21, 4849664);
                ctx->SetU64(31, 0x004770A4ul);
                // 4849664 + 19476 = 0x4A4C14; the same word goes to sub_004825B0 here and to
                // sub_00482580 on the later failure paths.
                ctx->SetS32(4, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 19476)));
                sub_004825B0(ctx, ram);
                var lockFailed = ctx->GetS64(2) < 0;
                // -200 is loaded before the test, so a negative result from sub_004825B0 falls
                // straight to the epilogue with that value, without calling sub_00482580.
                ctx->SetS32(2, -200);
                if(!lockFailed)
                {
                    var hasName = false;
                    // The string counts as absent both for a null pointer and for an empty string;
                    // the sign-extended first byte is only compared with zero.
                    if(!(ctx->GetU64(16) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16))));
                        hasName = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // Reloads 0x5B0000 into register 2 because the record base below is
                        // derived from it and the byte read overwrote it.
                        ctx->SetS32(2, 5963776);
                    }
                    if(!hasName)
                    {
                        ctx->SetU64(31, 0x004770C8ul);
                        ctx->SetS32(4, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 19476)));
                        // Empty or null string: sub_00482580 gets the 0x4A4C14 word, then the
                        // result is -210.
                        sub_00482580(ctx, ram);
                        ctx->SetS32(2, -210);
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        // Record base 5963776 - 17296 = 0x5ABC70. Header words: +0 argument 4, +4
                        // argument 5, +8 argument 7, +12 argument 8, +16 argument 9; the name
                        // field starts at +20.
                        ctx->SetS32(16, ctx->GetS32(2) + -17296);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(-17296)), ctx->GetU32(22));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(20));
                        ctx->SetS32(4, ctx->GetS32(16) + 20);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(19));
                        // The name is copied into base+20 with limit 1023; 20 + 1023 = 1043, the
                        // last byte of the 1044-byte record sent below.
                        ctx->SetS32(6, 1023);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
                        ctx->SetU64(31, 0x004770F8ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(18));
                        sub_0047CD78(ctx, ram);
                        // Register 17 holds argument 8. When it is not negative, sub_00485340 gets
                        // argument 9 and argument 8 shifted left by 6 (times 64); for example 3
                        // gives 192. A negative value skips that call.
                        var sizeNegative = ctx->GetS64(17) < 0;
                        // The zero at +1043 is written after the copy and on both sides of the
                        // size test, so the name field always ends in a zero byte.
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1043, unchecked((byte)(uint)ctx->GetU32(0)));
                        if(!sizeNegative)
                        {
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0047710Cul);
                            ctx->SetS32(5, (int)(unchecked((uint)ctx->GetU32(17)) << 6));
                            sub_00485340(ctx, ram);
                        }
                        // Arguments for sub_00485C18: 4 = 0x5ABBC0, 5 = command 13, 6 = 1, 7 =
                        // record base, 8 = 1044, 9 = 5963776 - 11904 = 0x5AD180, 10 = 4, 11 =
                        // 4653056 + 26440 = 0x476748.
                        ctx->SetS32(9, 5963776);
                        ctx->SetS32(11, 4653056);
                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(9, ctx->GetS32(9) + -11904);
                        ctx->SetS32(11, ctx->GetS32(11) + 26440);
                        // The zero word at sp+0 is an extra argument beyond the eight argument
                        // registers.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), unchecked((uint)(ctx->GetU32(0))));
                        ctx->SetS32(5, 13);
                        ctx->SetS32(6, 1);
                        ctx->SetS32(8, 1044);
                        ctx->SetU64(31, 0x0047713Cul);
                        ctx->SetS32(10, 4);
                        sub_00485C18(ctx, ram);
                        var callSucceeded = ctx->GetU64(2) == ctx->GetU64(0);
                        // The command code is preloaded into register 2 so the success branch can
                        // store it.
                        ctx->SetS32(2, 13);
                        if(!callSucceeded)
                        {
                            ctx->SetU64(31, 0x0047714Cul);
                            ctx->SetS32(4, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 19476)));
                            // A non-zero result from sub_00485C18 calls sub_00482580 and returns
                            // -91.
                            sub_00482580(ctx, ram);
                            ctx->SetS32(2, -91);
                        }
                        else
                        {
                            ctx->SetS32(3, 4849664);
                            // On success 13 goes to 0x4A4C10, the word just below 0x4A4C14, and
                            // register 2 is cleared to return 0; sub_00482580 is not called on
                            // this path.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 19472, ctx->GetU32(2));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                }
            }
            // The epilogue restores every saved register, including the return address, then
            // releases the 160-byte frame before OnReturn.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        
        /// <summary>
        /// Raises the stack pointer by 64 and runs sub_00477198, whose 96-byte frame then lies 64
        /// bytes higher. Nothing follows the call, so sub_00477198's OnReturn ends both.
        /// </summary>
        public static unsafe void sub_00477190(CpuContext* ctx, byte* ram)
        {
            if(RuntimeDispatcher.CheckEntry(0x00477190, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            sub_00477198(ctx, ram);
        }

        /// <summary>
        /// Two arguments, 4 and 5, kept in 16 and 17; there is no string, so no -210 path. The
        /// frame is 96 bytes.
        /// </summary>
        public static unsafe void sub_00477198(CpuContext* ctx, byte* ram)
        {
            if(RuntimeDispatcher.CheckEntry(0x00477198, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            ctx->SetS32(2, 5963776);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(17));
            // Register 18 = 0x5ABBC0, as in sub_00477040.
            ctx->SetS32(18, ctx->GetS32(2) + -17472);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(16));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(19));
            ctx->SetS32(2, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36)));
            var isReady = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            if(!isReady)
            {
                ctx->SetS32(2, -100);
            }
            else
            {
                ctx->SetS32(19, 4849664);
                ctx->SetU64(31, 0x004771DCul);
                ctx->SetS32(4, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 19476)));
                sub_004825B0(ctx, ram);
                // Register 7 is loaded with 0x5B0000 before the branch and used only when the
                // result is not negative.
                var lockAcquired = ctx->GetS64(2) >= 0;
                ctx->SetS32(7, 5963776);
                if(!lockAcquired)
                {
                    ctx->SetS32(2, -200);
                }
                else
                {
                    ctx->SetS32(9, 5963776);
                    // Record base 5963776 - 17344 = 0x5ABC40. Only +4 (argument 4) and +8
                    // (argument 5) are written here; the record length passed is 48.
                    ctx->SetS32(7, ctx->GetS32(7) + -17344);
                    ctx->SetS32(11, 4653056);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, unchecked((uint)(ctx->GetU32(16))));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, unchecked((uint)(ctx->GetU32(17))));
                    ctx->SetS32(9, ctx->GetS32(9) + -11904);
                    ctx->SetS32(11, ctx->GetS32(11) + 26440);
                    // The zero word at sp+0 is the extra argument, as in sub_00477040.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), unchecked((uint)(ctx->GetU32(0))));
                    // The call has the same shape as in sub_00477040, but with command 16 and
                    // record length 48.
                    ctx->SetS32(5, 16);
                    ctx->SetS32(6, 1);
                    ctx->SetS32(8, 48);
                    ctx->SetU64(31, 0x00477224ul);
                    ctx->SetS32(10, 4);
                    sub_00485C18(ctx, ram);
                    var callSucceeded = ctx->GetU64(2) == ctx->GetU64(0);
                    // Command 16 is preloaded so the success branch can store it at 0x4A4C10.
                    ctx->SetS32(2, 16);
                    if(!callSucceeded)
                    {
                        ctx->SetU64(31, 0x00477234ul);
                        ctx->SetS32(4, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 19476)));
                        // Failure calls sub_00482580 with the 0x4A4C14 word and returns -91.
                        sub_00482580(ctx, ram);
                        ctx->SetS32(2, -91);
                    }
                    else
                    {
                        ctx->SetS32(3, 4849664);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 19472, ctx->GetU32(2));
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
            }
            // Restores the five saved registers and releases the 96-byte frame.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        
        /// <summary>
        /// Three arguments: 4 and 5 kept in 20 and 19, and 6, a string pointer, kept in 17. It
        /// fills the same record at 0x5ABC70 as sub_00477040, but with command 15, +8 cleared and
        /// +12/+16 left unwritten.
        /// </summary>
        public static unsafe void sub_00477268(CpuContext* ctx, byte* ram)
        {
            if(RuntimeDispatcher.CheckEntry(0x00477268, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            ctx->SetS32(2, 5963776);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(20));
            ctx->SetS32(21, ctx->GetS32(2) + -17472);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(19));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(17));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(16));
            ctx->SetS32(2, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 36)));
            var isReady = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            if(!isReady)
            {
                ctx->SetS32(2, -100);
            }
            else
            {
                ctx->SetS32(18, 4849664);
                ctx->SetU64(31, 0x004772B8ul);
                ctx->SetS32(4, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 19476)));
                sub_004825B0(ctx, ram);
                var lockFailed = ctx->GetS64(2) < 0;
                ctx->SetS32(2, -200);
                if(!lockFailed)
                {
                    var hasName = false;
                    if(!(ctx->GetU64(17) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, unchecked((int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17))));
                        hasName = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // Register 16 gets 0x5B0000 only for a non-null pointer; that is enough,
                        // because it is read only on the non-empty branch.
                        ctx->SetS32(16, 5963776);
                    }
                    if(!hasName)
                    {
                        ctx->SetU64(31, 0x004772DCul);
                        ctx->SetS32(4, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 19476)));
                        sub_00482580(ctx, ram);
                        ctx->SetS32(2, -210);
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        // 5963776 - 17276 = 0x5ABC84, the name field; the header base is later
                        // derived as 0x5ABC84 - 20 = 0x5ABC70.
                        ctx->SetS32(16, ctx->GetS32(16) + -17276);
                        ctx->SetS32(6, 1023);
                        ctx->SetU64(31, 0x004772F8ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // Here the copy runs before the header writes; the two regions do not
                        // overlap (header 0 to 19, name 20 to 1043).
                        sub_0047CD78(ctx, ram);
                        ctx->SetS32(3, ctx->GetS32(16) + -20);
                        // Header: +0 argument 4, +4 argument 5, +8 zero; the byte at +1043 is
                        // zeroed after the copy.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)(-20)), ctx->GetU32(20));
                        ctx->SetS32(9, 5963776);
                        ctx->SetS32(11, 4653056);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(19));
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 1043, unchecked((byte)(uint)ctx->GetU32(0)));
                        ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, unchecked((uint)(ctx->GetU32(0))));
                        ctx->SetS32(9, ctx->GetS32(9) + -11904);
                        ctx->SetS32(11, ctx->GetS32(11) + 26440);
                        // Command 15 with record length 1044 and the same fixed arguments
                        // 0x5AD180, 4 and 0x476748.
                        ctx->SetS32(5, 15);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), unchecked((uint)(ctx->GetU32(0))));
                        ctx->SetS32(6, 1);
                        ctx->SetS32(8, 1044);
                        ctx->SetU64(31, 0x0047733Cul);
                        ctx->SetS32(10, 4);
                        sub_00485C18(ctx, ram);
                        var callSucceeded = ctx->GetU64(2) == ctx->GetU64(0);
                        // The command code is preloaded so success can store 15 at 0x4A4C10.
                        ctx->SetS32(2, 15);
                        if(!callSucceeded)
                        {
                            ctx->SetU64(31, 0x0047734Cul);
                            ctx->SetS32(4, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 19476)));
                            sub_00482580(ctx, ram);
                            // A non-zero result from sub_00485C18 returns -91 after sub_00482580.
                            ctx->SetS32(2, -91);
                        }
                        else
                        {
                            ctx->SetS32(3, 4849664);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 19472, ctx->GetU32(2));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                }
            }
            // Restores seven saved registers and releases the 128-byte frame.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        
        /// <summary>
        /// Raises the stack pointer by 80 and continues into sub_00477390; nothing runs after that
        /// call.
        /// </summary>
        public static unsafe void sub_00477388(CpuContext* ctx, byte* ram)
        {
            if(RuntimeDispatcher.CheckEntry(0x00477388, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            sub_00477390(ctx, ram);
        }

    }
}
