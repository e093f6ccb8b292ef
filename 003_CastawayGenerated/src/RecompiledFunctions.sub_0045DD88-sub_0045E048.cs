/*
 * Guest-CPU routines that work on a CpuContext register file and a guest RAM block. sub_0045DD88
 * decompresses an input byte range into an output range in an LZSS style, using 4096-byte ring
 * window back-references. sub_0045E048 sets up argument registers and hands off to sub_0045E054.
 * Arguments arrive in registers 4–7, the result leaves in register 2, and register 29 is the stack
 * pointer. The decoder keeps its state in guest memory rather than in C# locals: the input cursor
 * and end at 0x004A41B0/0x004A41B4, the output cursor and end at 0x004A41B8/0x004A41BC, an
 * overflow flag at 0x004A41C0, and the window base pointer at 0x005A89B0.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes input start in r4, input length in r5, output start in r6 and output capacity in r7.
    /// Returns in register 2 either the number of bytes written or -1 if any byte was dropped at
    /// the output end. Running out of input at any fetch just ends decoding and is not reported as
    /// an error.
    /// </summary>
    public static unsafe void sub_0045DD88(CpuContext* ctx, byte* ram) {
        // When CheckEntry reports true the method returns at once, before any stack or state
        // change.
        if (RuntimeDispatcher.CheckEntry(0x0045DD88, ctx, ram)) return;
        // Reserves 160 bytes for the saved registers below; the +0xA0 before returning releases
        // them.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
        // Converts the input length into an end address (start + length), stored later at
        // 0x004A41B4.
        ctx->SetS32(5, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
        // Registers 16–23 and 30 are saved as 128-bit values and 31 as 64-bit, because the decoder
        // reuses them for bases and counters. The reads near the end restore them from the same
        // offsets.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x60), ctx->GetVec(19));
        ctx->SetS32(10, (int)0x004A0000);
        // r19 keeps the output start, so the result can later be computed as output cursor minus
        // r19.
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x80), ctx->GetVec(17));
        ctx->SetS32(8, (int)0x004A0000);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x50), ctx->GetVec(20));
        // Output end = start + capacity; for example, start 0x100000 with capacity 0x2000 gives an
        // end of 0x102000.
        ctx->SetS32(7, (int)(ctx->GetS32(19) + ctx->GetS32(7)));
        ctx->SetS32(9, (int)0x004A0000);
        ctx->SetS32(3, (int)0x004A0000);
        ctx->SetS32(6, (int)0x004A0000);
        ctx->SetS32(17, (int)0x004A0000);
        ctx->SetS32(2, (int)0x004A0000);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x90), ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x70), ctx->GetVec(18));
        // With the offset 0xFFFF89B0, which wraps in 32 bits, this base addresses 0x005A89B0
        // (0x005B0000 + 0xFFFF89B0).
        ctx->SetS32(16, (int)0x005B0000);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(8) + (uint)0x41A8), ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x40), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x30), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x20), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x10), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x0), ctx->GetU64(31));
        // Stores input end, output end, input cursor and output cursor, and clears the overflow
        // flag so that it reflects only this call.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)0x41B4), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)0x41BC), ctx->GetU32(7));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(6) + (uint)0x41A0), ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)0x41B0), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(10) + (uint)0x41B8), ctx->GetU32(19));
        // Register 31 receives the resume address before each call, since the dispatcher returns
        // through it.
        ctx->SetU64(31, (ulong)(int)0x0045DE04);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(9) + (uint)0x41C0), ctx->GetU32(0));
        sub_003BD250(ctx, ram);
        // The value returned in register 2 becomes r4 for the next call, together with r5 = 0x1011
        // and r6 = 0.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)0x00001011);
        ctx->SetU64(31, (ulong)(int)0x0045DE14);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        // The returned value is stored at 0x005A89B0 and serves as the window base; every window
        // access reloads it from there.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)0xFFFF89B0), ctx->GetU32(2));
        ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        bool clearing;
        // Zeroes window bytes 0 to 0xFED. The store follows the bound test but still runs on the
        // final pass: with r8 = 0xFED, r8 becomes 0xFEE, clearing becomes false, and byte 0xFED is
        // still written.
        do {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)0xFFFF89B0)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(8));
            ctx->SetS32(8, (int)(ctx->GetS32(8) + 1));
            ctx->SetU64(3, ctx->GetS64(8) < (long)0xFEE ? (ulong)1 : (ulong)0);
            clearing = ctx->GetU64(3) != ctx->GetU64(0);
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + (uint)0x0), (byte)(ctx->GetU32(0)));
        } while (clearing);
        // r10 is the window write position. It starts just past the zeroed bytes and wraps with &
        // 4095 after each write.
        ctx->SetS32(10, (int)0xFEE);
        // r16 = 0 makes the first shift leave bit 8 clear, which forces the first flag byte to be
        // read.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(17, (int)0x004A0000);
        ctx->SetS32(25, (int)0x004A0000);
        // r24 = -1 marks end of input. Fetched bytes are zero-extended to 0..255, so no data byte
        // can equal it.
        ctx->SetS32(24, -1);
        ctx->SetS32(30, (int)0x004A0000);
        ctx->SetS32(23, (int)0x004A0000);
        ctx->SetS32(22, (int)1);
        ctx->SetS32(21, (int)0x005B0000);
        while (true) {
            // The flag register shifts once per item, and bit 8 set means flags remain. Example:
            // flag byte 0x05 is loaded as 0xFF05, whose bit 0 = 1 (literal). One shift gives
            // 0x7F82, bit 0 = 0 (pair). The eighth shift gives 0xFF, whose bit 8 is clear, so the
            // next flag byte is fetched.
            ctx->SetS32(16, (int)ctx->GetU32(16) >>> 1);
            ctx->SetU64(2, ctx->GetU64(16) & (ulong)256);
            bool haveFlags = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(16) & (ulong)1);
            if (!haveFlags) {
                // Every fetch compares the input cursor with the end. At the end it yields -1 and
                // leaves the cursor alone; otherwise it reads the byte and writes cursor + 1 back.
                // r17, r18 and r25 all hold the same 0x004A0000 base.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)0x41B0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(25) + (uint)0x41B4)));
                bool flagAvailable = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetS32(2, (int)(ctx->GetS32(3) + 1));
                if (!flagAvailable) {
                    ctx->SetS32(6, -1);
                } else {
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + (uint)0x0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)0x41B0), ctx->GetU32(2));
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                }
                bool moreInput = ctx->GetU64(6) != ctx->GetU64(24);
                // OR-ing 0xFF00 supplies the eight sentinel bits that count down the flags of this
                // byte.
                ctx->SetU64(16, ctx->GetU64(6) | (ulong)0xFF00);
                if (!moreInput) break;
                // Bit 0 of the new flag is tested unshifted, because this item's shift already
                // happened.
                ctx->SetU64(2, ctx->GetU64(16) & (ulong)1);
            }
            bool literal = ctx->GetU64(2) != ctx->GetU64(0);
            // r3, the input cursor, is loaded before the branch and reused by the pair path at its
            // first fetch.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)0x41B0)));
            if (literal) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(25) + (uint)0x41B4)));
                bool byteAvailable = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetS32(2, (int)(ctx->GetS32(3) + 1));
                if (!byteAvailable) {
                    ctx->SetS32(6, -1);
                } else {
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + (uint)0x0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)0x41B0), ctx->GetU32(2));
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                }
                bool inputEnded = ctx->GetU64(6) == ctx->GetU64(24);
                ctx->SetS32(2, (int)0x004A0000);
                if (inputEnded) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)0x41B8)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + (uint)0x41BC)));
                // When the cursor equals the end, the overflow flag is set to 1 and the byte is
                // not written. Decoding goes on, and the byte still enters the window, so later
                // back-references read consistent data.
                bool outputFull = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, (int)(ctx->GetS32(3) + 1));
                if (outputFull) {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(23) + (uint)0x41C0), ctx->GetU32(22));
                } else {
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(3) + (uint)0x0), (byte)(ctx->GetU32(6)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)0x41B8), ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + (uint)0xFFFF89B0)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(10));
                ctx->SetS32(10, (int)(ctx->GetS32(10) + 1));
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + (uint)0x0), (byte)(ctx->GetU32(6)));
                // Wraps the window position, for example 0xFFF + 1 = 0x1000, which & 4095 turns
                // into 0.
                ctx->SetU64(10, ctx->GetU64(10) & (ulong)4095);
                continue;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(25) + (uint)0x41B4)));
            bool lowAvailable = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(2, (int)(ctx->GetS32(3) + 1));
            if (!lowAvailable) {
                ctx->SetS32(8, -1);
            } else {
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + (uint)0x0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)0x41B0), ctx->GetU32(2));
                ctx->SetU64(8, ctx->GetU64(3) + ctx->GetU64(0));
            }
            // A pair needs two more bytes; running out after either one ends decoding with the
            // pair unused.
            bool lowEnded = ctx->GetU64(8) == ctx->GetU64(24);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + (uint)0x41B0)));
            if (lowEnded) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(25) + (uint)0x41B4)));
            bool highAvailable = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(2, (int)(ctx->GetS32(3) + 1));
            if (!highAvailable) {
                ctx->SetS32(7, -1);
            } else {
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + (uint)0x0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + (uint)0x41B0), ctx->GetU32(2));
                ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
            }
            bool highEnded = ctx->GetU64(7) == ctx->GetU64(24);
            ctx->SetU64(2, ctx->GetU64(7) & (ulong)15);
            if (highEnded) break;
            // The offset is low | (high & 0xF0) << 4, 12 bits. r7 = (high & 15) + 2. Example: low
            // 0x34, high 0x5A give offset 0x534 and r7 = 12.
            ctx->SetU64(3, ctx->GetU64(7) & (ulong)0xF0);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 4);
            ctx->SetS32(7, (int)(ctx->GetS32(2) + 2));
            ctx->SetU64(8, ctx->GetU64(8) | ctx->GetU64(3));
            ctx->SetU64(2, ctx->GetS64(7) < (long)0 ? (ulong)1 : (ulong)0);
            bool negativeLength = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            if (!negativeLength) {
                ctx->SetS32(11, (int)0x005B0000);
                ctx->SetS32(15, (int)0x004A0000);
                ctx->SetS32(14, (int)0x004A0000);
                ctx->SetS32(13, (int)0x004A0000);
                ctx->SetS32(12, (int)1);
                bool copying;
                // The loop runs while r9 <= r7, so it copies r7 + 1 bytes, from 3 to 18; r7 = 12
                // copies 13. The source (offset + r9) & 4095 reads the window that this same loop
                // writes at r10, so a source overlapping fresh output repeats those bytes.
                do {
                    ctx->SetS32(2, (int)(ctx->GetS32(8) + ctx->GetS32(9)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(11) + (uint)0xFFFF89B0)));
                    ctx->SetU64(2, ctx->GetU64(2) & (ulong)4095);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(15) + (uint)0x41B8)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(14) + (uint)0x41BC)));
                    // The same full-output rule as for literals: the flag is set and the byte is
                    // skipped for output, but it is still written into the window.
                    bool outputFull = ctx->GetU64(5) == ctx->GetU64(4);
                    ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + (uint)0x0)));
                    if (outputFull) {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(13) + (uint)0x41C0), ctx->GetU32(12));
                    } else {
                        ctx->SetS32(2, (int)(ctx->GetS32(5) + 1));
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(5) + (uint)0x0), (byte)(ctx->GetU32(6)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)0x41B8), ctx->GetU32(2));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(11) + (uint)0xFFFF89B0)));
                    ctx->SetS32(9, (int)(ctx->GetS32(9) + 1));
                    ctx->SetU64(3, ctx->GetS64(7) < ctx->GetS64(9) ? (ulong)1 : (ulong)0);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(10));
                    ctx->SetS32(10, (int)(ctx->GetS32(10) + 1));
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + (uint)0x0), (byte)(ctx->GetU32(6)));
                    copying = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(10, ctx->GetU64(10) & (ulong)4095);
                } while (copying);
            }
        }
        ctx->SetU64(31, (ulong)(int)0x0045DFF0);
        // After decoding, sub_003BD250 runs again; its result and the window base go to
        // sub_003BFF60 as r4 and r5.
        sub_003BD250(ctx, ram);
        ctx->SetS32(3, (int)0x005B0000);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(int)0x0045E000);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)0xFFFF89B0)));
        sub_003BFF60(ctx, ram);
        ctx->SetS32(3, (int)0x004A0000);
        // A set overflow flag forces -1. Otherwise the result is the bytes produced, for example
        // cursor 0x100800 minus start 0x100000 = 0x800.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)0x41C0)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(2, -1);
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)0x41B8)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(19)));
        }
        // Restores the registers saved on entry, so the caller sees them unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x90)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x70)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x60)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x50)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x40)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x30)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x20)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x10)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0x0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)0xA0));
        // Control resumes at the address restored into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies r4 into r6, then moves 0x3F800000 through integer register 1 into FPU register 8 as
    /// raw bits, not as a converted number, before continuing in sub_0045E054. Register 31 is not
    /// touched and no OnReturn is issued here, so the return is left to sub_0045E054.
    /// </summary>
    public static unsafe void sub_0045E048(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0045E048, ctx, ram)) return;
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(1, (int)0x3F800000);
        ctx->SetFpuBits(8, ctx->GetU32(1));
        sub_0045E054(ctx, ram);
    }
}
