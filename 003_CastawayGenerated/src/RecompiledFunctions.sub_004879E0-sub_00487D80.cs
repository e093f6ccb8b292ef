/*
 * These functions work on emulated CPU registers through CpuContext and on guest memory through
 * Ps2Memory. Together they build a request record in a fixed buffer and pass it to sub_004863B8.
 * sub_004879E0 and sub_00487BB0 copy a NUL-terminated string of up to 1023 bytes from the address
 * in register 4 into that buffer after a small header. They fill the header and a stack block,
 * call sub_004863B8, and return in register 2 either -11 or a word left in their own stack frame.
 * sub_00487B90 calls sub_004879E0 with register 5 set to 6; sub_00487D80 gets an entry from
 * sub_00486330, calls sub_004879E0 with 9, and records the outcome in that entry. The three larger
 * functions open with sub_00486928 and then call sub_00486958 exactly once on every path.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 4 holds the source string address. Register 5 goes to sub_00486928 as its first
        /// argument and to sub_004863B8 as its second. The 208-byte frame keeps nine saved
        /// registers at offsets 64 to 192, a parameter block from sp+16 to sp+36, and the result
        /// word at sp+48.
        /// </summary>
        public static unsafe void sub_004879E0(CpuContext* ctx, byte* ram) {
            // When the dispatcher reports true for this address, the function returns at once
            // without running any of the body below.
            if (RuntimeDispatcher.CheckEntry(0x004879E0u, ctx, ram)) return;
            // [0x004879e0]     addiu $sp, $sp, -208
            ctx->SetS32(29, (ctx->GetS32(29) + -208));
            // Registers 16 to 23 and the return address are stored interleaved with the argument
            // moves. Each one is reloaded from the same offset before returning.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(17));
            // [0x004879ec]     addu $s6, $a1, $zero
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
            // [0x004879f0]     addu $s1, $a0, $zero
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(19));
            // [0x004879fc]     addu $a0, $s6, $zero
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(31));
            // [0x00487a04]     lui $s7, 5963776
            ctx->SetS32(23, 5963776);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(21));
            // [0x00487a0c]     addiu $s3, $s7, 8832
            ctx->SetS32(19, (ctx->GetS32(23) + 8832));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(18));
            // Before each call, register 31 is loaded with the address where execution resumes.
            // Here 4749856 is 0x00487a20, the address in the next bracketed comment.
            ctx->SetU64(31, 4749856);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(16));
            // sub_00486928 receives the caller's register 5 value as its first argument.
            sub_00486928(ctx, ram);
            // [0x00487a20]     lui $v0, 4849664
            ctx->SetS32(2, 4849664);
            // [0x00487a24]     lw $v1, 21604($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21604u));
            // The word at 4849664 + 21604 is tested, and sub_004869B0 is called only when it is
            // zero. Either way, the string copy follows.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 4749880);
                sub_004869B0(ctx, ram);
            }
            // The first source byte is zero-extended and shifted left by 24. The result is nonzero
            // exactly when the byte is nonzero; for example, 0x41 gives 0x41000000.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(2) << 24));
            bool bC0 = ctx->GetU64(3) == ctx->GetU64(0);
            // The first byte is stored at buffer offset 12 before the test, so an empty string
            // still leaves its terminator there and the length stays 0.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 12u, (byte)ctx->GetU32(2));
            if (!bC0)
            {
                // Both branches load the same constants into registers 5, 18, 20 and 21. Only the
                // nonempty case starts the index in register 16 at 1.
                ctx->SetS32(5, 5308416);
                ctx->SetS32(18, (ctx->GetS32(29) + 48));
                ctx->SetS32(21, 5963776);
                ctx->SetS32(20, 5963776);
                ctx->SetS32(16, (ctx->GetS32(16) + 1));
                while (true)
                {
                    // The loop copies byte i of the source to buffer offset 12 + i for i from 1 to
                    // 1023, stopping after it stores a zero byte. Register 16 then holds the
                    // string length, or 1024 when no terminator was found in range.
                    ctx->SetU64(2, (ctx->GetS64(16) < 1024L) ? 1UL : 0UL);
                    bool bLimit = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(16)));
                    if (bLimit) break;
                    ctx->SetS32(4, (ctx->GetS32(19) + ctx->GetS32(16)));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 12u, (byte)ctx->GetU32(3));
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 24));
                    if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                }
            }
            else
            {
                ctx->SetS32(5, 5308416);
                ctx->SetS32(18, (ctx->GetS32(29) + 48));
                ctx->SetS32(21, 5963776);
                ctx->SetS32(20, 5963776);
            }
            ctx->SetS32(2, 1024);
            bool bC1 = !(ctx->GetU64(16) == ctx->GetU64(2));
            // Register 2 now holds 5308416 - 24776, which goes into the parameter block at sp+36.
            ctx->SetS32(2, (ctx->GetS32(5) + -24776));
            // A string with no terminator within the first 1024 bytes is cut. Offset 1035 (12 +
            // 1023) gets a zero and the length becomes 1023.
            if (!bC1)
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 1035u, (byte)ctx->GetU32(0));
                ctx->SetS32(16, 1023);
            }
            // The block at sp+16 gets 1 at +4, 0 at +8 and the value above at +20. Its address is
            // the only argument to sub_00482560.
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
            ctx->SetS32(4, (ctx->GetS32(29) + 16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
            // Register 20 becomes 5963776 + 11968. It is passed to sub_004863B8 in register 9 and
            // later, ORed with 536870912, used as the address of a word that is tested.
            ctx->SetS32(20, (ctx->GetS32(20) + 11968));
            ctx->SetU64(31, 4750028);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
            sub_00482560(ctx, ram);
            // The result of sub_00482560 replaces the source pointer in register 17, which is no
            // longer needed once the copy is done. This value is passed to each later sub_00482570
            // and sub_004825A0 call.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // Buffer header at register 19: word 0 is the sub_00482560 result, word 1 is the
            // address sp+48 that is read back as the return value, and word 2 is 4. The string
            // starts at offset 12.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(18));
            ctx->SetS32(2, 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(2));
            // Arguments for sub_004863B8: register 4 = 5963776 + 14720, register 5 = the caller's
            // register 5, register 6 = 0, register 7 = the buffer and register 8 = its used size.
            // Registers 9 to 11 hold register 20, 4 and 0, and zero words go at sp+0 and sp+8.
            ctx->SetS32(4, (ctx->GetS32(21) + 14720));
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetS32(7, (ctx->GetS32(23) + 8832));
            // The used size is the 12-byte header + length + 1 terminator. For "abc", register 16
            // is 3 and the size is 16; a truncated string gives 1036.
            ctx->SetS32(8, (ctx->GetS32(16) + 13));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (ctx->GetU32(0)));
            ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
            ctx->SetS32(10, 4);
            ctx->SetU64(31, 4750092);
            ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004863B8(ctx, ram);
            // A negative result from sub_004863B8 skips the word read. The handle goes to
            // sub_00482570, sub_00486958 is called, and -11 is returned.
            bool bC2 = ctx->GetS64(2) >= 0L;
            // 536870912 is loaded on both paths, but only the nonnegative path uses it.
            ctx->SetS32(2, 536870912);
            if (!bC2)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 4750108);
                sub_00482570(ctx, ram);
                ctx->SetU64(31, 4750116);
                sub_00486958(ctx, ram);
                ctx->SetS32(2, -11);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(20) | ctx->GetU64(2));
                ctx->SetU64(31, 4750136);
                // The word is read into register 16 before sub_00486958 runs, so the test below
                // uses the value from before that call.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_00486958(ctx, ram);
                // A zero word gives -11 after sub_00482570. Otherwise the handle goes to
                // sub_004825A0 and then to sub_00482570, and the word at sp+48 is returned.
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 4750152);
                    sub_00482570(ctx, ram);
                    ctx->SetS32(2, -11);
                }
                else
                {
                    ctx->SetU64(31, 4750168);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_004825A0(ctx, ram);
                    ctx->SetU64(31, 4750176);
                    // Register 4 is set again before this call because sub_004825A0 may change it.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00482570(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                }
            }
            // Saved registers come back from the same frame offsets they were stored at; register
            // 2 keeps the result.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetS32(29, (ctx->GetS32(29) + 208));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Passes register 4 through unchanged and sets register 5 to 6 before calling
        /// sub_004879E0. It returns that call's register 2 result untouched, saving only the return
        /// address in a 16-byte frame.
        /// </summary>
        public static unsafe void sub_00487B90(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x00487B90u, ctx, ram)) return;
            // [0x00487b90]     addiu $sp, $sp, -16
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 4750240UL);
            // [0x00487b9c]     addiu $a1, $zero, 6
            ctx->SetS32(5, (0 + 6));
            sub_004879E0(ctx, ram);
            // [0x00487ba0]     ld $ra, 0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // [0x00487ba4]     jr $ra
            // [0x00487ba8]     addiu $sp, $sp, 16
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Follows the same sequence as sub_004879E0 but uses a 16-byte header. The fixed value 7
        /// replaces the caller's register 5 as the first argument of sub_00486928 and the second of
        /// sub_004863B8. The caller's register 5 is instead stored as header word 3 at offset 12.
        /// </summary>
        public static unsafe void sub_00487BB0(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x00487BB0u, ctx, ram)) return;
            // [0x00487bb0]     addiu $sp, $sp, -208
            ctx->SetS32(29, (ctx->GetS32(29) + -208));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(22));
            // [0x00487bbc]     addu $s1, $a0, $zero
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(23));
            // [0x00487bc4]     addu $s6, $a1, $zero
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(18));
            // Register 4 is overwritten with 7 only after its value has been copied to register
            // 17.
            ctx->SetS32(4, (0 + 7));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(31));
            // [0x00487bd4]     lui $s7, 5963776
            ctx->SetS32(23, 5963776);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(21));
            // [0x00487bdc]     addiu $s2, $s7, 8832
            ctx->SetS32(18, (ctx->GetS32(23) + 8832));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(19));
            ctx->SetU64(31, 4750320);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(16));
            sub_00486928(ctx, ram);
            // [0x00487bf0]     lui $v0, 4849664
            ctx->SetS32(2, 4849664);
            // [0x00487bf4]     lw $v1, 21604($v0)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21604u));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 4750344);
                sub_004869B0(ctx, ram);
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(2) << 24));
            bool bC0 = ctx->GetU64(3) == ctx->GetU64(0);
            // The string copy starts at offset 16 instead of 12.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 16u, (byte)ctx->GetU32(2));
            if (!bC0)
            {
                ctx->SetS32(5, 5308416);
                ctx->SetS32(19, (ctx->GetS32(29) + 48));
                ctx->SetS32(21, 5963776);
                ctx->SetS32(20, 5963776);
                ctx->SetS32(16, (ctx->GetS32(16) + 1));
                while (true)
                {
                    ctx->SetU64(2, (ctx->GetS64(16) < 1024L) ? 1UL : 0UL);
                    bool bLimit = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(16)));
                    if (bLimit) break;
                    ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(16)));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 16u, (byte)ctx->GetU32(3));
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 24));
                    if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                    ctx->SetS32(16, (ctx->GetS32(16) + 1));
                }
            }
            else
            {
                ctx->SetS32(5, 5308416);
                ctx->SetS32(19, (ctx->GetS32(29) + 48));
                ctx->SetS32(21, 5963776);
                ctx->SetS32(20, 5963776);
            }
            ctx->SetS32(2, 1024);
            if (ctx->GetU64(16) == ctx->GetU64(2))
            {
                // Truncation writes the terminator at 16 + 1023 = 1039.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 1039u, (byte)ctx->GetU32(0));
                ctx->SetS32(16, 1023);
            }
            // The caller's register 5 goes into header word 3.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, (uint)ctx->GetS32(22));
            // The value stored at sp+36 here is 5308416 - 24752, which is 24 more than in
            // sub_004879E0.
            ctx->SetS32(3, (ctx->GetS32(5) + -24752));
            ctx->SetS32(2, (0 + 1));
            ctx->SetS32(4, (ctx->GetS32(29) + 16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
            ctx->SetS32(20, (ctx->GetS32(20) + 11968));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
            ctx->SetU64(31, 4750500);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
            sub_00482560(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, (uint)ctx->GetS32(19));
            ctx->SetS32(2, (0 + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), (uint)ctx->GetS32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, (uint)ctx->GetS32(2));
            ctx->SetS32(4, (ctx->GetS32(21) + 14720));
            ctx->SetS32(7, (ctx->GetS32(23) + 8832));
            // The used size is the 16-byte header + length + 1, so "abc" gives 20.
            ctx->SetS32(8, (ctx->GetS32(16) + 17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (ctx->GetU32(0)));
            ctx->SetS32(5, (0 + 7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (ctx->GetU32(0)));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(10, (0 + 4));
            ctx->SetU64(31, 4750564);
            ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004863B8(ctx, ram);
            // Result handling matches sub_004879E0. It returns -11 when sub_004863B8 gives a
            // negative result or the word at register 20 ORed with 536870912 is zero; otherwise it
            // returns the word at sp+48.
            bool bC1 = ctx->GetS64(2) >= 0L;
            ctx->SetS32(2, 536870912);
            if (!bC1)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 4750580);
                sub_00482570(ctx, ram);
                ctx->SetU64(31, 4750588);
                sub_00486958(ctx, ram);
                ctx->SetS32(2, -11);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(20) | ctx->GetU64(2));
                ctx->SetU64(31, 4750608);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_00486958(ctx, ram);
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 4750624);
                    sub_00482570(ctx, ram);
                    ctx->SetS32(2, -11);
                }
                else
                {
                    ctx->SetU64(31, 4750640);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_004825A0(ctx, ram);
                    ctx->SetU64(31, 4750648);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00482570(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                }
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetS32(29, (ctx->GetS32(29) + 208));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes a string address in register 4. After sub_00486928 with 9, the conditional
        /// sub_004869B0 and sub_00486958, it asks sub_00486330 for an entry and returns -19 when
        /// that gives zero. Otherwise it runs sub_004879E0 on the string with register 5 = 9 and
        /// records the outcome in the entry, between sub_004825A0 and sub_00482580 calls on the
        /// word at 4849664 + 21616.
        /// </summary>
        public static unsafe void sub_00487D80(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x00487D80u, ctx, ram)) return;
            // [0x00487d80]     addiu $sp, $sp, -64
            ctx->SetS32(29, (ctx->GetS32(29) + -64));
            // The 64-byte frame saves registers 16, 17, 18 and 31. Register 16 keeps the string
            // address across the calls.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
            // [0x00487d88]     addu $s0, $a0, $zero
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
            ctx->SetS32(4, (0 + 9));
            ctx->SetU64(31, 4750752UL);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
            sub_00486928(ctx, ram);
            // [0x00487da0]     lui $v1, 4849664
            ctx->SetS32(3, 4849664);
            // [0x00487da4]     lw $v0, 21604($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 21604u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 4750776UL);
                sub_004869B0(ctx, ram);
            }
            ctx->SetU64(31, 4750784UL);
            // sub_00486958 is called here, before sub_004879E0, which makes its own sub_00486928
            // and sub_00486958 calls.
            sub_00486958(ctx, ram);
            ctx->SetU64(31, 4750792UL);
            sub_00486330(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // A zero entry from sub_00486330 returns -19 with no further calls. Register 4 is
            // loaded with the string address either way.
            bool bC0 = !(ctx->GetU64(18) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!bC0)
            {
                ctx->SetS32(2, -19);
            }
            else
            {
                ctx->SetU64(31, 4750820UL);
                ctx->SetS32(5, (0 + 9));
                sub_004879E0(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                // A negative sub_004879E0 result stays in register 17 as the return value, and the
                // entry's second word is cleared.
                bool bC1 = ctx->GetS64(17) >= 0L;
                ctx->SetS32(16, 4849664);
                if (!bC1)
                {
                    ctx->SetU64(31, 4750840UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 21616u));
                    sub_004825A0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
                    // The word at 4849664 + 21616 is read again because sub_004825A0 may change
                    // register 4. It is then the argument to sub_00482580.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 21616u));
                }
                else
                {
                    ctx->SetU64(31, 4750860UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 21616u));
                    sub_004825A0(ctx, ram);
                    ctx->SetS32(3, 5963776);
                    // On success, the entry's first word gets the nonnegative result.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(17));
                    ctx->SetS32(3, (ctx->GetS32(3) + 14208));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 21616u));
                    // The return value becomes the entry's index in a 16-byte-stride table,
                    // computed as (entry - (5963776 + 14208)) >> 4. For example, an entry 48 bytes
                    // past that base returns 3.
                    ctx->SetS32(3, (ctx->GetS32(18) - ctx->GetS32(3)));
                    ctx->SetS32(17, (int)(ctx->GetS32(3) >> 4));
                }
                ctx->SetU64(31, 4750892UL);
                sub_00482580(ctx, ram);
                // Register 2 gets either the negative code from sub_004879E0 or the entry index.
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
