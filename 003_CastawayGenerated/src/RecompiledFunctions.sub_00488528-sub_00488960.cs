/*
 * Implements four request routines and a setup routine that share a block of emulated memory based
 * at 5963776 and a status word at 4849664+21628. Each routine moves the stack pointer in register
 * 29 down, saves the registers it overwrites, and restores them before returning to the address in
 * register 31. Register 2 carries each result. sub_004887D0 retries a call until it succeeds and
 * then sets the status word to zero. The three query routines return early unless that word is
 * non-negative, and each sends one numbered request through sub_00485C18.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Builds a 2076-byte record at 5963776+8832, sends it through sub_004863B8 and returns a
    /// result. Inputs: register 4 is a string pointer, register 5 a mode value, register 6 a data
    /// pointer, register 7 a data length, register 8 a word and register 9 a second length.
    /// Results: 0 or -22 when the arguments are rejected, -11 when sending fails, otherwise the
    /// word left at stack+48. Every exit after sub_00486928 calls sub_00486958 exactly once.
    /// </summary>
    public static unsafe void sub_00488528(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the whole body is skipped,
        // including the stack adjustment.
        if (RuntimeDispatcher.CheckEntry(0x00488528, ctx, ram)) return;

        // Reserves a 224-byte frame and saves registers 16–23, 30 and 31 in it, so the argument
        // registers can be copied into them first.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetU64(30));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetU64(21));
        ctx->SetU64(30, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetU64(18));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetU64(16));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetU64(17));
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0xD0, ctx->GetU64(31));
        // Register 4 is set to 23 as the only argument to sub_00486928. Its counterpart
        // sub_00486958 is called on every exit path below.
        ctx->SetS32(4, 23);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0xB0, ctx->GetU64(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0xA0, ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetU64(20));
        ctx->SetU64(31, 0x00488574);
        // The fifth argument is kept at stack+0x34 and is read back later as stack+52, where it is
        // stored into the record at +2068.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x34, ctx->GetU32(8));
        sub_00486928(ctx, ram);
        ctx->SetS32(2, 5963776);
        ctx->SetS32(17, ctx->GetS32(2) + 8832);
        ctx->SetS32(2, 4849664);
        // When the word at 4849664+21604 is zero, sub_004869B0 runs before the string is copied.
        // Otherwise the call is skipped.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21604));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        }
        else
        {
            ctx->SetU64(31, 0x00488594);
            sub_004869B0(ctx, ram);
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
        }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Shifting left by 24 keeps only the low byte, so the comparison that follows is true only
        // when the first string byte is zero.
        ctx->SetS32(3, (int)ctx->GetU32(2) << 24);
        bool L_003F0918 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 0xC, (byte)ctx->GetU32(2));
        if (!L_003F0918)
        {
            // Register 6 becomes 1 only when the data length in register 16 is at most 1024. The
            // check itself happens later, in the validation block.
            ctx->SetU64(6, ((ctx->GetU64(16) < 1025UL) ? 1UL : 0UL));
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            // Copies the string into the record at +12, one byte at a time, stopping after a zero
            // byte is copied or once 1024 bytes are written. For "ab", indexes 1 and 2 are copied
            // and index 2 is the zero, so register 5 ends at 2.
            while (true)
            {
                ctx->SetU64(2, ((ctx->GetS64(5) < 1024L) ? 1UL : 0UL));
                bool L_003F096C = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(5));
                if (L_003F096C) break;
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(5));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 0xC, (byte)ctx->GetU32(3));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(5, ctx->GetS32(5) + 1);
            }
        }
        else
        {
            ctx->SetU64(6, ((ctx->GetU64(16) < 1025UL) ? 1UL : 0UL));
        }
        // Register 5 reaches 1024 only when no zero byte appeared in the first 1024 bytes. The
        // last slot, +12+1023 = +0x40B, is then zeroed so the string always ends inside its
        // 1024-byte area.
        ctx->SetS32(2, 1024);
        if (ctx->GetU64(5) == ctx->GetU64(2))
        {
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 0x40B, (byte)ctx->GetU32(0));
        }
        // This single-pass block runs once. Each break leaves a result in register 2 and jumps to
        // the shared register restore.
        do
        {
            bool L_003F09DC = ctx->GetU64(6) == ctx->GetU64(0);
            // The second length in register 30 must also be at most 1024, or the request is
            // rejected.
            ctx->SetU64(2, ((ctx->GetU64(30) < 1025UL) ? 1UL : 0UL));
            bool argumentsValid = false;
            if (!L_003F09DC)
            {
                bool L_003F09EC = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 17921);
                if (!L_003F09EC)
                {
                    // Any mode other than 17921 passes at once. Mode 17921 also needs the words at
                    // data+4 and data+12 to be non-zero.
                    if (!(ctx->GetU64(21) == ctx->GetU64(2)))
                    {
                        argumentsValid = true;
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
                            argumentsValid = !(ctx->GetU64(2) == ctx->GetU64(0));
                        }
                        else
                        {
                            // With mode 17921 and a zero word at data+4, the routine returns 0,
                            // not -22.
                            ctx->SetU64(31, 0x00488618);
                            sub_00486958(ctx, ram);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            break;
                        }
                    }
                }
            }
            // This path is reached when either length exceeds 1024, or when mode is 17921 and the
            // word at data+12 is zero. It returns -22.
            if (!argumentsValid)
            {
                ctx->SetU64(31, 0x00488630);
                sub_00486958(ctx, ram);
                ctx->SetS32(2, -22);
                break;
            }
            bool L_003F0A4C = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // The data bytes go to +1036, which is the end of the 1024-byte string area (12+1024).
            // A length of 1024 therefore ends exactly at +2060. The do-while copies at least one
            // byte, which is why this branch is guarded against a zero length.
            if (!L_003F0A4C)
            {
                ctx->SetS32(6, ctx->GetS32(17) + 1036);
                ctx->SetS32(7, 5308416);
                ctx->SetS32(19, ctx->GetS32(29) + 48);
                ctx->SetS32(23, 5963776);
                ctx->SetS32(22, 5963776);
                do
                {
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(5));
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(5));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(16)) ? 1UL : 0UL));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));
                } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2064, (uint)ctx->GetU64(16));
            }
            else
            {
                ctx->SetS32(7, 5308416);
                ctx->SetS32(19, ctx->GetS32(29) + 48);
                ctx->SetS32(23, 5963776);
                ctx->SetS32(22, 5963776);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2064, (uint)ctx->GetU64(16));
            }
            // Fills a small block at stack+16 (+0x14 = 1, +0x18 = 0, +0x24 = 5308416-24488) and
            // passes its address to sub_00482560. That call's result is kept in register 20 and
            // passed to sub_00482570 on every later exit.
            ctx->SetS32(3, ctx->GetS32(7) + -24488);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x24, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14, ctx->GetU32(2));
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2060, (uint)ctx->GetU64(21));
            ctx->SetU64(31, 0x004886B4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(0));
            sub_00482560(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            // Record layout as written here: +0 holds the sub_00482560 result, +4 the address
            // stack+48, +8 the value 4, +2060 the mode, +2064 the data length, +2068 the fifth
            // argument and +2072 the second length.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2072, (uint)ctx->GetU64(30));
            ctx->SetS32(2, 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, (uint)ctx->GetU64(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, (uint)ctx->GetU64(2));
            ctx->SetS32(3, 17921);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU64(20));
            // Mode 17921 selects request code 28 and first calls sub_00485340 on the buffer at
            // data+8. The size argument is the low 32 bits of word(data+4) times word(data+12),
            // for example 3 × 16 = 48. Other modes select code 23 and skip that call.
            bool L_003F0B40 = !(ctx->GetU64(21) == ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2068, (uint)ctx->GetU64(2));
            if (!L_003F0B40)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
                ctx->SetS32(17, 28);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                long L_003F0B30 = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
                ctx->LO = unchecked((ulong)(int)(L_003F0B30));
                ctx->HI = unchecked((ulong)(int)((L_003F0B30) >> 32));
                ctx->SetU64(5, ctx->LO);
                ctx->SetU64(31, 0x004886F8);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                sub_00485340(ctx, ram);
                ctx->SetS32(2, 5963776);
            }
            else
            {
                ctx->SetS32(17, 23);
                ctx->SetS32(2, 5963776);
            }
            // 2076 is the whole record: the last field at +2072 plus its 4 bytes. sub_00485340
            // gets the record address and this size.
            ctx->SetS32(5, 2076);
            ctx->SetS32(16, ctx->GetS32(2) + 8832);
            ctx->SetS32(18, ctx->GetS32(22) + 11968);
            ctx->SetU64(31, 0x0048871C);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00485340(ctx, ram);
            // Sends request code 23 or 28 to the channel at 5963776+14720. The 2076-byte record is
            // passed in registers 7 and 8, and a 4-byte reply area at 5963776+11968 is passed in
            // registers 9 and 10.
            ctx->SetS32(4, ctx->GetS32(23) + 14720);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0, (uint)ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8, (uint)ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, 2076);
            ctx->SetU64(9, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(10, 4);
            ctx->SetU64(31, 0x00488748);
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004863B8(ctx, ram);
            // A negative result releases the sub_00482560 handle, calls sub_00486958 and returns
            // -11.
            bool L_003F0BF4 = ctx->GetS64(2) >= 0L;
            ctx->SetS32(2, 536870912);
            if (!L_003F0BF4)
            {
                ctx->SetU64(31, 0x00488758);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                sub_00482570(ctx, ram);
                ctx->SetU64(31, 0x00488760);
                sub_00486958(ctx, ram);
                ctx->SetS32(2, -11);
                break;
            }
            // The 4-byte reply is read through its address OR-ed with 536870912, not through the
            // plain address.
            ctx->SetU64(2, ctx->GetU64(18) | ctx->GetU64(2));
            ctx->SetU64(31, 0x00488774);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_00486958(ctx, ram);
            // A zero reply word also returns -11. sub_00486958 has already been called on this
            // path, so only the handle is released here.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x00488784);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                sub_00482570(ctx, ram);
                ctx->SetS32(2, -11);
                break;
            }
            // On success the handle goes through sub_004825A0 and then sub_00482570. The result is
            // the word at stack+48, which is the address stored in the record at +4.
            ctx->SetU64(31, 0x00488794);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_004825A0(ctx, ram);
            ctx->SetU64(31, 0x0048879C);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00482570(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        } while (false);
        // Restores the saved registers in reverse and pops the 224-byte frame before handing the
        // return address to OnReturn.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0xD0));
        ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0xC0));
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0xB0));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0xA0));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x60));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x50));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x40));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Repeats a call to sub_00485A38 on the block at 5963776+14976 until the word at block+36 is
    /// non-zero. It then stores 0 in the status word at 4849664+21628 and returns 0. It returns -1
    /// as soon as the call itself reports a negative result.
    /// </summary>
    public static unsafe void sub_004887D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004887D0, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetU64(31));
        ctx->SetS32(17, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(16));
        while (true)
        {
            ctx->SetS32(16, ctx->GetS32(17) + 14976);
            // The second argument is 0x80000000 with its low two bits set, giving 0x80000003.
            ctx->SetS32(5, unchecked((int)0x80000000));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(5) | 3UL);
            ctx->SetU64(31, 0x00488824);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00485A38(ctx, ram);
            if (!(ctx->GetS64(2) < 0L))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            }
            else
            {
                ctx->SetS32(2, -1);
                break;
            }
            bool L_003F06D8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            // A non-zero word at +36 ends the loop. The zero written here is what lets the three
            // query routines below proceed, since each requires that word to be non-negative.
            if (!L_003F06D8)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 21628, (uint)ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                break;
            }
            // Delay before retrying: counting from 1048576 down to -1 takes 1048577 decrements.
            ctx->SetS32(2, 1048576);
            ctx->SetS32(3, -1);
            do { ctx->SetS32(2, ctx->GetS32(2) + -1); } while (!(ctx->GetU64(2) == ctx->GetU64(3)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sends request 1 with the caller's register 4 as a 4-byte argument. Returns the 4-byte reply
    /// from 5963776+15040. It returns 0 when the status word is negative or when sub_00485C18
    /// fails.
    /// </summary>
    public static unsafe void sub_00488858(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00488858, ctx, ram)) return;

        ctx->SetS32(3, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 21628));
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetU64(31));
        bool L_003F07E0 = ctx->GetS64(2) < 0L;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(16));
        if (!L_003F07E0)
        {
            ctx->SetS32(7, 5963776);
            ctx->SetS32(4, 5963776);
            // The argument is written to 5963776+15104 so it can be passed by address, in register
            // 7, with length 4 in register 8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 15104, (uint)ctx->GetU64(5));
            ctx->SetS32(16, 5963776);
            ctx->SetS32(4, ctx->GetS32(4) + 14976);
            ctx->SetS32(7, ctx->GetS32(7) + 15104);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0, (uint)ctx->GetU64(0));
            ctx->SetS32(5, 1);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, 4);
            ctx->SetS32(9, ctx->GetS32(16) + 15040);
            ctx->SetS32(10, 4);
            ctx->SetU64(31, 0x004888AC);
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            // The same block at 5963776+14976 used by sub_004887D0 is passed here, with the reply
            // area and its length 4 in registers 9 and 10.
            sub_00485C18(ctx, ram);
            bool L_003F08D4 = ctx->GetS64(2) >= 0L;
            // The reply word is loaded before the result is checked and is then replaced by 0 when
            // the call returned a negative value.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 15040));
            if (!L_003F08D4)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same exchange as sub_00488858 but with request 2. It returns 0 when the status word is
    /// negative and -1 when sub_00485C18 fails.
    /// </summary>
    public static unsafe void sub_004888C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004888C8, ctx, ram)) return;

        ctx->SetS32(3, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 21628));
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetU64(31));
        bool L_003F0A2C = ctx->GetS64(2) >= 0L;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(16));
        if (!L_003F0A2C)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(7, 5963776);
            ctx->SetS32(4, 5963776);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 15104, (uint)ctx->GetU64(5));
            ctx->SetS32(16, 5963776);
            ctx->SetS32(4, ctx->GetS32(4) + 14976);
            ctx->SetS32(7, ctx->GetS32(7) + 15104);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0, (uint)ctx->GetU64(0));
            ctx->SetS32(5, 2);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, 4);
            ctx->SetS32(9, ctx->GetS32(16) + 15040);
            ctx->SetS32(10, 4);
            ctx->SetU64(31, 0x00488924);
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00485C18(ctx, ram);
            bool L_003F09F0 = ctx->GetS64(2) >= 0L;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 15040));
            if (!L_003F09F0)
            {
                ctx->SetS32(2, -1);
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_004888C8 with register 4 unchanged and returns its result in register 2. It only
    /// adds its own 16-byte frame to save the return address.
    /// </summary>
    public static unsafe void sub_00488940(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00488940, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0, ctx->GetU64(31));
        ctx->SetU64(31, 0x00488950);
        sub_004888C8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sends request 5 with no argument: register 7 and the length in register 8 are both zero. It
    /// returns the reply word, or 0 when the status word is negative.
    /// </summary>
    public static unsafe void sub_00488960(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00488960, ctx, ram)) return;

        ctx->SetS32(2, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21628));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetU64(31));
        bool L_003F09B8 = ctx->GetS64(3) >= 0L;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(16));
        if (!L_003F09B8)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(4, 5963776);
            ctx->SetS32(16, 5963776);
            ctx->SetS32(4, ctx->GetS32(4) + 14976);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0, (uint)ctx->GetU64(0));
            ctx->SetS32(5, 5);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(9, ctx->GetS32(16) + 15040);
            ctx->SetS32(10, 4);
            ctx->SetU64(31, 0x004889B0);
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00485C18(ctx, ram);
            if (!(ctx->GetS64(2) < 0L))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 15040));
            }
            else
            {
                // Loading -65536 sign-extends to 0xFFFFFFFFFFFF0000, and OR-ing 65535 fills the
                // low half, so the failure result is -1.
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
