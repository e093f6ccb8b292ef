/*
 * Two routines fill a shared buffer at 5963776 + 8832 and pass it to sub_004863B8, together with a
 * code (13 or 19) that is first handed to sub_00486928. The buffer holds a header, a copy of a
 * caller's zero-terminated string of at most 1024 bytes, and, in sub_00488110, 64 more caller
 * bytes. The header is filled with a handle from sub_00482560, the address of a stack slot at
 * sp+48, and the constant 4. Each routine returns -11 in register 2 when sub_004863B8 gives a
 * negative result or when the word it then reads is zero; otherwise it returns the word in that
 * stack slot. Registers follow MIPS conventions: 29 is the stack pointer, 31 the return address, 4
 * to 11 carry arguments, 2 carries the result, and 16 to 23 and 30 are saved and restored.
 * sub_00488360 raises the stack pointer by 16 and then runs sub_00488368.
 */
using Castaway.Core;
using System;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{
#pragma warning disable CS0162, CS1998 // unreachable code, async without await
    
    /// <summary>
    /// Takes a string pointer in register 4, a 64-byte source in register 5 and a word in register
    /// 6, and builds a 1104-byte request from them.
    /// </summary>
    public static unsafe void sub_00488110(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the function returns at once and touches
        // no registers or memory.
        if (RuntimeDispatcher.CheckEntry(0x00488110, ctx, ram)) return;
        // Opens a 224-byte frame; the saved registers sit at sp+64 through sp+208, and the words
        // at sp+0 to sp+48 are used as scratch.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176, ctx->GetU64(23));
        // The arguments are moved into saved registers because the calls below may overwrite
        // registers 4 to 6: s2 gets the string, s0 the 64-byte source and s7 the word.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(16));
        ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192, ctx->GetU64(30));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(19));
        ctx->SetS32(4, 13);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208, ctx->GetU64(31));
        ctx->SetS32(30, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU64(22));
        // s3 is the buffer base 5963776 + 8832, the same address that sub_00488368 fills.
        ctx->SetS32(19, ctx->GetS32(30) + 8832);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(20));
        // Before every call, register 31 is set to the address after the call site, which the
        // callee hands back through RuntimeDispatcher.OnReturn, as these routines do at exit.
        ctx->SetU64(31, 0x00488158);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(17));
        sub_00486928(ctx, ram);
        ctx->SetS32(3, 4849664);
        // Reads the word at 4849664 + 21604; when it is zero, sub_004869B0 runs before the first
        // string byte is read.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 21604u));
        bool bcond8 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!bcond8)
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0));
        }
        else
        {
            ctx->SetU64(31, 0x00488170);
            sub_004869B0(ctx, ram);
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 0));
        }
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        bool bcond9 = ctx->GetU64(3) == ctx->GetU64(0);
        // The first byte is stored before any test, so an empty string still leaves its terminator
        // at buffer+80.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 80u, (byte)(ctx->GetU32(2)));
        if (!bcond9)
        {
            ctx->SetS32(5, 5308416);
            ctx->SetS32(20, ctx->GetS32(29) + 48);
            ctx->SetS32(22, 5963776);
            ctx->SetS32(21, 5963776);
            bool bcond11;
            // Copies bytes into buffer+80 up to and including the terminator; for "abc", s1 ends
            // at 3, the terminator's index.
            do
            {
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetU64(2, (ulong)((long)ctx->GetS64(17) < (long)(long)(int)(1024) ? 1 : 0));
                bool bcond10 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(17));
                // The exit test runs before the copy, so when s1 reaches 1024 no byte is written
                // for that index.
                if (bcond10) break;
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(17));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0));
                bcond11 = ctx->GetU64(3) != ctx->GetU64(0);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 80u, (byte)(ctx->GetU32(3)));
            } while (bcond11);
        }
        else
        {
            // This branch sets the same registers as the copy branch because the code after both
            // branches reads a1, s4, s5 and s6.
            ctx->SetS32(5, 5308416);
            ctx->SetS32(20, ctx->GetS32(29) + 48);
            ctx->SetS32(22, 5963776);
            ctx->SetS32(21, 5963776);
        }
        ctx->SetS32(2, 1024);
        bool bcond12 = !(ctx->GetU64(17) == ctx->GetU64(2));
        ctx->SetS32(3, ctx->GetS32(5) + -24608);
        // When the copy stopped at the limit, byte 1023 of the string area (buffer+1103) is zeroed
        // and s1 drops to 1023, so the string is at most 1023 characters long.
        if (!bcond12)
        {
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 1103u, (byte)(ctx->GetU32(0)));
            ctx->SetS32(17, 1023);
        }
        ctx->SetS32(2, 1);
        // Left/right load and store pairs copy 64 bytes from s0 into buffer+16 through buffer+79,
        // eight bytes per register, with no alignment needed at either end.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 0u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 8u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 16u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 31u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 24u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 16u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + 31u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(19) + 24u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 32u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(19) + 47u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(19) + 40u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 32u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 47u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 40u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 48u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 63u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 56u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 48u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + 63u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(19) + 56u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 71u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 64u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(19) + 79u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(19) + 72u);
        // s5 becomes 5963776 + 11968, which is passed below in register 9 and is later read back
        // after sub_004863B8.
        ctx->SetS32(21, ctx->GetS32(21) + 11968);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12, ctx->GetU32(23));
        // Builds a small block at sp+16 for sub_00482560: the word at sp+20 is 1, sp+24 is 0 and
        // sp+36 is 5308416 - 24608.
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));
        ctx->SetS32(16, ctx->GetS32(30) + 8832);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(3));
        ctx->SetU64(31, 0x00488288);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        sub_00482560(ctx, ram);
        // The value that sub_00482560 returns is kept in s2 and is passed to sub_00482570 on every
        // exit path.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, 4);
        // Header layout: +0 the handle, +4 the address of the stack slot sp+48, +8 the value 4,
        // +12 the third argument.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(2));
        // 1104 is the whole buffer, 16 header bytes plus 64 data bytes plus 1024 string bytes.
        ctx->SetS32(5, 1104);
        ctx->SetU64(31, 0x004882A8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0, ctx->GetU32(18));
        sub_00485340(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(22) + 14720);
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        // The length passed is s1 + 81: 80 bytes ahead of the string, the characters, and the
        // terminator. "abc" gives 84, an empty string 81, and a truncated string 1104.
        ctx->SetS32(8, ctx->GetS32(17) + 81);
        // The stack words at sp+0 and sp+8 are zeroed before the call, alongside register
        // arguments 4 to 11.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        ctx->SetS32(5, 13);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(10, 4);
        ctx->SetU64(31, 0x004882D4);
        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004863B8(ctx, ram);
        // The sign of the result of sub_004863B8 picks the path; the constant 536870912 loaded
        // next is used only on the non-negative path.
        bool cond32 = ctx->GetS64(2) < (long)(long)(int)(0);
        ctx->SetS32(2, 536870912);
        if (cond32)
        {
            ctx->SetU64(31, 0x004882E4);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // On the negative path the handle is passed to sub_00482570, sub_00486958 follows, and
            // -11 is returned.
            sub_00482570(ctx, ram);
            ctx->SetU64(31, 0x004882EC);
            sub_00486958(ctx, ram);
            ctx->SetS32(2, -11);
        }
        else
        {
            // The address in s5 is ORed with 536870912 and the word there is read before
            // sub_00486958 runs; s0 keeps it across that call.
            ctx->SetU64(2, ctx->GetU64(21) | ctx->GetU64(2));
            ctx->SetU64(31, 0x00488300);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            sub_00486958(ctx, ram);
            bool bcond14 = !(ctx->GetU64(16) == ctx->GetU64(0));
            // A zero word ends the call with -11 after sub_00482570; otherwise sub_004825A0 and
            // then sub_00482570 get the handle.
            if (!bcond14)
            {
                ctx->SetU64(31, 0x00488310);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00482570(ctx, ram);
                ctx->SetS32(2, -11);
            }
            else
            {
                ctx->SetU64(31, 0x00488320);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_004825A0(ctx, ram);
                ctx->SetU64(31, 0x00488328);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00482570(ctx, ram);
                // Returns the word at sp+48, the slot whose address was placed at buffer+4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            }
        }
        // Restores every saved register from the frame, then releases the 224 bytes.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        // Control goes back through RuntimeDispatcher.OnReturn to the address restored into
        // register 31.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }
    
    /// <summary>
    /// Raises the stack pointer by 16 and then runs sub_00488368; it does not lower the stack
    /// pointer again itself.
    /// </summary>
    public static unsafe void sub_00488360(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00488360, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_00488368(ctx, ram);
    }
    
    /// <summary>
    /// Takes a string pointer in register 4 and a word in register 5, and sends a fixed 1044-byte
    /// request.
    /// </summary>
    public static unsafe void sub_00488368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00488368, ctx, ram)) return;
        // Opens a 192-byte frame; the saved registers sit at sp+64 through sp+176, with sp+48
        // again used as the result slot.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU64(21));
        // s1 keeps the string pointer and s5 the word, because the calls below may overwrite
        // registers 4 and 5.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU64(22));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(16));
        ctx->SetS32(4, 19);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176, ctx->GetU64(31));
        ctx->SetS32(22, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(20));
        // s0 is the same buffer base 5963776 + 8832 as in sub_00488110, but here the string starts
        // at buffer+20.
        ctx->SetS32(16, ctx->GetS32(22) + 8832);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(19));
        ctx->SetU64(31, 0x004883A4);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(18));
        // sub_00486928 receives 19, the same code later passed to sub_004863B8 in register 5.
        sub_00486928(ctx, ram);
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21604u));
        bool bcond15 = ctx->GetU64(3) == ctx->GetU64(0);
        if (!bcond15)
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0));
        }
        else
        {
            ctx->SetU64(31, 0x004883BC);
            sub_004869B0(ctx, ram);
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0));
        }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The byte was zero-extended, so shifting it left by 24 gives zero only for a zero byte.
        ctx->SetS32(3, (int)(ctx->GetU32(2)) << 24);
        bool bcond16 = ctx->GetU64(3) == ctx->GetU64(0);
        // The first byte is stored before the test, so an empty string still leaves a terminator
        // at buffer+20.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 20, (byte)(ctx->GetU32(2)));
        if (!bcond16)
        {
            ctx->SetS32(6, 5308416);
            ctx->SetS32(18, ctx->GetS32(29) + 48);
            ctx->SetS32(20, 5963776);
            ctx->SetS32(19, 5963776);
            // The index starts at 1 and each pass stores the byte before testing it, so the
            // terminator is copied; a1 ends at the terminator's index or at 1024.
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            while (true)
            {
                ctx->SetU64(2, (ulong)((long)ctx->GetS64(5) < (long)(long)(int)(1024) ? 1 : 0));
                bool bcond17 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(5));
                if (bcond17) break;
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(5));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 20, (byte)(ctx->GetU32(3)));
                ctx->SetS32(3, (int)(ctx->GetU32(3)) << 24);
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(5, ctx->GetS32(5) + 1);
            }
        }
        else
        {
            ctx->SetS32(6, 5308416);
            ctx->SetS32(18, ctx->GetS32(29) + 48);
            ctx->SetS32(20, 5963776);
            ctx->SetS32(19, 5963776);
        }
        // At the 1024 limit, buffer+1043 (string byte 1023) is zeroed; a1 is not lowered, since
        // register 5 is reloaded with 19 before the next call.
        ctx->SetS32(2, 1024);
        bool bcond18 = !(ctx->GetU64(5) == ctx->GetU64(2));
        if (!bcond18)
        {
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1043u, (byte)(ctx->GetU32(0)));
        }
        // Header here: +0 the handle, +4 the address of sp+48, +8 the value 4, +16 the second
        // argument.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(21));
        // Fills the block at sp+16 as in sub_00488110, but the word at sp+36 is 5308416 - 24560.
        ctx->SetS32(3, ctx->GetS32(6) + -24560);
        ctx->SetS32(2, 1);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));
        ctx->SetS32(19, ctx->GetS32(19) + 11968);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(3));
        ctx->SetU64(31, 0x00488454);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        sub_00482560(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(18));
        ctx->SetS32(2, 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(20) + 14720);
        ctx->SetS32(7, ctx->GetS32(22) + 8832);
        ctx->SetS32(5, 19);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        // The length is a fixed 1044, 20 header bytes plus 1024 string bytes, whatever the string
        // length.
        ctx->SetS32(8, 1044);
        ctx->SetU64(9, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(10, 4);
        ctx->SetU64(31, 0x00488494);
        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 9 carries 5963776 + 11968, the address read after the call, as in sub_00488110.
        sub_004863B8(ctx, ram);
        bool cond33 = ctx->GetS64(2) < (long)(long)(int)(0);
        ctx->SetS32(2, 536870912);
        if (cond33)
        {
            ctx->SetU64(31, 0x004884A4);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00482570(ctx, ram);
            ctx->SetU64(31, 0x004884AC);
            sub_00486958(ctx, ram);
            ctx->SetS32(2, -11);
        }
        else
        {
            // The same checks as in sub_00488110 follow: a negative result or a zero word gives
            // -11; otherwise sub_004825A0 runs and the word at sp+48 is returned.
            ctx->SetU64(2, ctx->GetU64(19) | ctx->GetU64(2));
            ctx->SetU64(31, 0x004884C0);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            sub_00486958(ctx, ram);
            bool bcond20 = !(ctx->GetU64(16) == ctx->GetU64(0));
            if (!bcond20)
            {
                ctx->SetU64(31, 0x004884D0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00482570(ctx, ram);
                ctx->SetS32(2, -11);
            }
            else
            {
                ctx->SetU64(31, 0x004884E0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_004825A0(ctx, ram);
                ctx->SetU64(31, 0x004884E8);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00482570(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            }
        }
        // Restores the saved registers from the frame and releases its 192 bytes.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        return;
    }
    
}
