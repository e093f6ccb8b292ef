/*
 * Two routines that walk a NUL-terminated UTF-8 string in guest memory, decode each character to a
 * code point, look that code point up in a byte table of flags and, when a flag bit is set, shift
 * it by 32 before re-encoding it over the same bytes. sub_003B4A78 tests bit 0 and adds 32, while
 * sub_003B4C58 tests bit 1 and subtracts 32; the rest of their code is the same. Each first passes
 * the object in register 4 to sub_003B4FD8, then reads the string pointer from that object's first
 * word and starts 8 bytes past it. Each decoded code point passes through the stack slot at
 * register 29 before the loop test, and both return the object pointer in register 2.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// On entry register 4 holds an object pointer, which is kept in register 16 for the whole
    /// call. A code point whose flag byte has bit 0 set gets 32 added.
    /// </summary>
    public static void sub_003B4A78(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this address, the body is skipped and no
        // stack frame is built.
        if (RuntimeDispatcher.CheckEntry(0x3B4A78u, ctx, ram)) return;
        // Reserves a 48-byte frame: offset 0 holds the current code point, offset 16 the saved
        // return address and offset 32 the saved register 16.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(8, (int)1u);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x3B4AA4ul); /* calculated return address */
        ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
        // sub_003B4FD8 receives the object in register 4. It receives the 16-bit field at offset 2
        // of the block the object's first word points to in registers 5, 7 and 9, zero in register
        // 6 and 1 in register 8. Register 31 was set just before this call so the callee returns
        // here.
        sub_003B4FD8(ctx, ram);
        // The object's first word is read again after the call instead of being reused, so any
        // pointer the callee stores there is the one walked; the string starts 8 bytes past it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, (int)5308416u);
        ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
        // Constants held for the loop: 192 and 224 are the masked lead-byte patterns of 2- and
        // 3-byte sequences. Truncated to a byte, -64, -32 and -16 supply the 0xC0, 0xE0 and 0xF0
        // lead bits and -128 the 0x80 continuation bit. 65535 is the top of the 3-byte range.
        ctx->SetS32(25, (int)192u);
        ctx->SetS32(24, (int)224u);
        ctx->SetS32(15, (int)-64);
        ctx->SetS32(9, (int)-128);
        ctx->SetU64(14, ctx->GetU64(0) | 65535ul);
        ctx->SetS32(13, (int)-32);
        ctx->SetS32(12, (int)-16);
        // Register 11 is the base of the flag table, so a code point plus register 11 addresses
        // that code point's flag byte.
        ctx->SetS32(11, ctx->GetS32(2) + (int)-27607);
        {
            const bool c5308c = true;
            ctx->SetS32(7, ctx->GetS32(3) + (int)8u);
            // Jumps straight to the decoder, since there is no code point to convert yet.
            if (c5308c) goto L5308c;
        }
        L5310c:
        ctx->SetS32(6, ctx->GetS32(4) + (int)32u);
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(3, ctx->GetU64(3) & 1ul);
        if (ctx->GetU64(3) == 0ul) {
            ctx->SetU64(6, ctx->GetU64(4));
        }
        // The output length is chosen from the new code point, and the bytes are written at
        // register 8, the start of the sequence just decoded, so the string is rewritten in place.
        ctx->SetU64(2, ctx->GetS64(6) < (long)128u ? 1ul : 0ul);
        {
            // The condition is captured first because the next line overwrites register 2 and runs
            // whether or not the branch is taken; the same pattern repeats below.
            bool taken = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetS64(6) < (long)2048u ? 1ul : 0ul);
            if (taken) {
                const bool c5308c = true;
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)ctx->GetU32(6));
                if (c5308c) goto L5308c;
            }
        }
        {
            bool taken = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(6) & 63ul);
            if (taken) {
                // Two-byte form below 2048. Example: 0xE9 gives lead (0xE9 >> 6) | 0xC0 = 0xC3 and
                // trail (0xE9 & 63) | 0x80 = 0xA9.
                ctx->SetS32(3, ctx->GetS32(6) >> (int)6u);
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(15));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(9));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 1u, (byte)ctx->GetU32(2));
                const bool c5308c = true;
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)ctx->GetU32(3));
                if (c5308c) goto L5308c;
            }
        }
        // Register 2 becomes 1 when the code point exceeds 65535, which selects the 4-byte form;
        // otherwise the 3-byte form is written and the loop continues.
        ctx->SetU64(2, ctx->GetS64(14) < ctx->GetS64(6) ? 1ul : 0ul);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            // Bits 12 and up are kept for the 4-byte path, which masks them to 6 bits below.
            ctx->SetS32(4, ctx->GetS32(6) >> (int)12u);
        } else {
            // Three-byte form. Example: 0x20AC gives 0xE2, 0x82 and 0xAC.
            ctx->SetS32(2, ctx->GetS32(6) >> (int)6u);
            ctx->SetU64(4, ctx->GetU64(6) & 63ul);
            ctx->SetU64(2, ctx->GetU64(2) & 63ul);
            ctx->SetS32(3, ctx->GetS32(6) >> (int)12u);
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(13));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(9));
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(9));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)ctx->GetU32(3));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 2u, (byte)ctx->GetU32(4));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 1u, (byte)ctx->GetU32(2));
            const bool c5308c = true;
            if (c5308c) goto L5308c;
        }
        // Four-byte form: the lead byte is bits 18 and up with 0xF0, followed by bits 12–17, 6–11
        // and 0–5, each with 0x80. Example: 0x1F600 gives F0 9F 98 80.
        ctx->SetS32(5, ctx->GetS32(6) >> (int)6u);
        ctx->SetU64(4, ctx->GetU64(4) & 63ul);
        ctx->SetU64(5, ctx->GetU64(5) & 63ul);
        ctx->SetU64(2, ctx->GetU64(6) & 63ul);
        ctx->SetS32(3, ctx->GetS32(6) >> (int)18u);
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(12));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(9));
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(9));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(9));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 3u, (byte)ctx->GetU32(2));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)ctx->GetU32(3));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 1u, (byte)ctx->GetU32(4));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 2u, (byte)ctx->GetU32(5));
        L5308c:
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
        ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0));
        {
            bool taken = !(ctx->GetS64(2) < (long)0u);
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
            // For ASCII the byte itself is the code point, and the next sequence starts one byte
            // on.
            if (taken) {
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                const bool c5311c = true;
                ctx->SetS32(4, ctx->GetS32(7) + (int)1u);
                if (c5311c) goto L5311c;
            }
        }
        // A lead byte that masks with 224 to 192 starts a 2-byte sequence: 5 bits come from the
        // lead byte and 6 from the next byte. Example: C3 A9 gives (3 << 6) | 0x29 = 0xE9.
        ctx->SetU64(2, ctx->GetU64(4) & 224ul);
        {
            bool taken = ctx->GetU64(2) == ctx->GetU64(25);
            ctx->SetU64(2, ctx->GetU64(4) & 240ul);
            if (taken) {
                ctx->SetU64(2, ctx->GetU64(4) & 31ul);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 1u));
                ctx->SetS32(5, (int)ctx->GetU32(2) << (int)6u);
                ctx->SetS32(4, ctx->GetS32(7) + (int)2u);
                ctx->SetU64(2, ctx->GetU64(3) & 63ul);
                const bool c5311c = true;
                ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
                if (c5311c) goto L5311c;
            }
        }
        {
            // The 240-masked value is compared with 224 to detect a 3-byte lead. Register 3 gets
            // the second byte on both paths, because every remaining form needs it.
            bool taken = ctx->GetU64(2) == ctx->GetU64(24);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 1u));
            if (taken) {
                ctx->SetU64(2, ctx->GetU64(4) & 15ul);
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 2u));
                ctx->SetS32(5, (int)ctx->GetU32(2) << (int)12u);
                ctx->SetU64(3, ctx->GetU64(3) & 63ul);
                ctx->SetS32(4, ctx->GetS32(7) + (int)3u);
                ctx->SetS32(3, (int)ctx->GetU32(3) << (int)6u);
                ctx->SetU64(2, ctx->GetU64(6) & 63ul);
                ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(3));
                const bool c5311c = true;
                ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
                if (c5311c) goto L5311c;
            }
        }
        // Any lead byte with the top bit set that matched neither test, including 0x80–0xBF and
        // 0xF8–0xFF, takes this path: 3 bits from the lead byte and 6 from each of the next three
        // bytes.
        ctx->SetU64(2, ctx->GetU64(4) & 7ul);
        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 2u));
        ctx->SetS32(5, (int)ctx->GetU32(2) << (int)18u);
        ctx->SetU64(3, ctx->GetU64(3) & 63ul);
        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 3u));
        ctx->SetS32(3, (int)ctx->GetU32(3) << (int)12u);
        ctx->SetU64(2, ctx->GetU64(6) & 63ul);
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(3));
        ctx->SetS32(2, (int)ctx->GetU32(2) << (int)6u);
        ctx->SetU64(4, ctx->GetU64(4) & 63ul);
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(4));
        ctx->SetS32(4, ctx->GetS32(7) + (int)4u);
        L5311c:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), (uint)ctx->GetU32(5));
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        {
            // A zero code point, which the terminating NUL byte decodes to, ends the loop. The
            // next line runs on both paths and computes the flag-byte address the converter reads.
            bool taken = !(ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(11));
            if (taken) goto L5310c;
        }
        // Returns the object pointer and restores register 31, register 16 and the stack pointer
        // in reverse order of the prologue before passing the return address to the dispatcher.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + (int)48u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>
    /// Works like sub_003B4A78, except that a code point whose flag byte has bit 1 set has 32
    /// subtracted.
    /// </summary>
    public static void sub_003B4C58(CpuContext* ctx, byte* ram)
    {
        // The body is skipped when the dispatcher has handled this address.
        if (RuntimeDispatcher.CheckEntry(0x3B4C58u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(8, (int)1u);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x3B4C84ul); /* calculated return address */
        ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
        // Calls sub_003B4FD8 with the same arguments as the other routine before the object's
        // first word is read for the string pointer.
        sub_003B4FD8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, (int)5308416u);
        ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(25, (int)192u);
        ctx->SetS32(24, (int)224u);
        ctx->SetS32(15, (int)-64);
        ctx->SetS32(9, (int)-128);
        ctx->SetU64(14, ctx->GetU64(0) | 65535ul);
        ctx->SetS32(13, (int)-32);
        ctx->SetS32(12, (int)-16);
        // Register 11 is the same flag table base the other routine uses; here bit 1 of each byte
        // is tested.
        ctx->SetS32(11, ctx->GetS32(2) + (int)-27607);
        {
            const bool c5308c = true;
            ctx->SetS32(7, ctx->GetS32(3) + (int)8u);
            if (c5308c) goto L5308c;
        }
        L5310c:
        ctx->SetS32(6, ctx->GetS32(4) + (int)-32);
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(3, ctx->GetU64(3) & 2ul);
        if (ctx->GetU64(3) == 0ul) {
            ctx->SetU64(6, ctx->GetU64(4));
        }
        // The length selection and in-place write follow the same thresholds of 128, 2048 and
        // 65535 as the other routine.
        ctx->SetU64(2, ctx->GetS64(6) < (long)128u ? 1ul : 0ul);
        {
            bool taken = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetS64(6) < (long)2048u ? 1ul : 0ul);
            if (taken) {
                const bool c5308c = true;
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)ctx->GetU32(6));
                if (c5308c) goto L5308c;
            }
        }
        {
            bool taken = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(6) & 63ul);
            if (taken) {
                ctx->SetS32(3, ctx->GetS32(6) >> (int)6u);
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(15));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(9));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 1u, (byte)ctx->GetU32(2));
                const bool c5308c = true;
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)ctx->GetU32(3));
                if (c5308c) goto L5308c;
            }
        }
        // Values above 65535 take the 4-byte form; the rest get the 3-byte form and jump back to
        // the decoder.
        ctx->SetU64(2, ctx->GetS64(14) < ctx->GetS64(6) ? 1ul : 0ul);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(4, ctx->GetS32(6) >> (int)12u);
        } else {
            ctx->SetS32(2, ctx->GetS32(6) >> (int)6u);
            ctx->SetU64(4, ctx->GetU64(6) & 63ul);
            ctx->SetU64(2, ctx->GetU64(2) & 63ul);
            ctx->SetS32(3, ctx->GetS32(6) >> (int)12u);
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(13));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(9));
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(9));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)ctx->GetU32(3));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 2u, (byte)ctx->GetU32(4));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 1u, (byte)ctx->GetU32(2));
            const bool c5308c = true;
            if (c5308c) goto L5308c;
        }
        ctx->SetS32(5, ctx->GetS32(6) >> (int)6u);
        ctx->SetU64(4, ctx->GetU64(4) & 63ul);
        ctx->SetU64(5, ctx->GetU64(5) & 63ul);
        ctx->SetU64(2, ctx->GetU64(6) & 63ul);
        ctx->SetS32(3, ctx->GetS32(6) >> (int)18u);
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(12));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(9));
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(9));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(9));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 3u, (byte)ctx->GetU32(2));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8), (byte)ctx->GetU32(3));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 1u, (byte)ctx->GetU32(4));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + 2u, (byte)ctx->GetU32(5));
        L5308c:
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
        ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0));
        {
            bool taken = !(ctx->GetS64(2) < (long)0u);
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
            if (taken) {
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                const bool c5311c = true;
                ctx->SetS32(4, ctx->GetS32(7) + (int)1u);
                if (c5311c) goto L5311c;
            }
        }
        ctx->SetU64(2, ctx->GetU64(4) & 224ul);
        {
            bool taken = ctx->GetU64(2) == ctx->GetU64(25);
            ctx->SetU64(2, ctx->GetU64(4) & 240ul);
            if (taken) {
                ctx->SetU64(2, ctx->GetU64(4) & 31ul);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 1u));
                ctx->SetS32(5, (int)ctx->GetU32(2) << (int)6u);
                ctx->SetS32(4, ctx->GetS32(7) + (int)2u);
                ctx->SetU64(2, ctx->GetU64(3) & 63ul);
                const bool c5311c = true;
                ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
                if (c5311c) goto L5311c;
            }
        }
        {
            bool taken = ctx->GetU64(2) == ctx->GetU64(24);
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 1u));
            if (taken) {
                ctx->SetU64(2, ctx->GetU64(4) & 15ul);
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 2u));
                ctx->SetS32(5, (int)ctx->GetU32(2) << (int)12u);
                ctx->SetU64(3, ctx->GetU64(3) & 63ul);
                ctx->SetS32(4, ctx->GetS32(7) + (int)3u);
                ctx->SetS32(3, (int)ctx->GetU32(3) << (int)6u);
                ctx->SetU64(2, ctx->GetU64(6) & 63ul);
                ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(3));
                const bool c5311c = true;
                ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
                if (c5311c) goto L5311c;
            }
        }
        ctx->SetU64(2, ctx->GetU64(4) & 7ul);
        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 2u));
        ctx->SetS32(5, (int)ctx->GetU32(2) << (int)18u);
        ctx->SetU64(3, ctx->GetU64(3) & 63ul);
        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 3u));
        ctx->SetS32(3, (int)ctx->GetU32(3) << (int)12u);
        ctx->SetU64(2, ctx->GetU64(6) & 63ul);
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(3));
        ctx->SetS32(2, (int)ctx->GetU32(2) << (int)6u);
        ctx->SetU64(4, ctx->GetU64(4) & 63ul);
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(4));
        ctx->SetS32(4, ctx->GetS32(7) + (int)4u);
        L5311c:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), (uint)ctx->GetU32(5));
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        {
            bool taken = !(ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(11));
            if (taken) goto L5310c;
        }
        // The epilogue returns the object pointer in register 2 and releases the 48-byte frame.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + (int)48u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
