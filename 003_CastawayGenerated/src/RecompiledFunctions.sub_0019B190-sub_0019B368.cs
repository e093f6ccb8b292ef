/*
 * Two routines that run against an emulated register file (CpuContext) and a flat byte array of
 * guest memory accessed through Ps2Memory. Registers follow the MIPS convention: 29 is the stack
 * pointer, 31 the return address, 4 to 7 the arguments and 2 the result. sub_0019B190 fills a
 * bounded destination buffer with text, either from a source string that opens with byte 60 or
 * from a fallback string, and returns the number of bytes written or -1. sub_0019B368 takes an
 * object address and passes pointers stored in it to sub_003C0540, including two per 28-byte
 * record of an array, then calls further helpers. Both use the same frame pattern: a CheckEntry
 * guard, a stack frame holding saved registers and the return address, register 31 loaded with a
 * resume address before each call, and OnReturn on exit.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments are the source string in register 4, the destination in register 5, the capacity
    /// in bytes in register 6 and a fallback string in register 7. The counter in register 17
    /// starts at 1 and rises once per output position, and copying stops when it reaches the
    /// capacity, which leaves room for the zero terminator.
    /// </summary>
    public static unsafe void sub_0019B190(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including frame setup and
        // OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x0019B190u, ctx, ram)) return;
        // Reserves 96 bytes. Registers 16 to 20 are saved at offsets 80 down to 16 and the return
        // address at offset 0; the epilogue at L_exit restores them.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // Register 16 becomes the moving write pointer and register 18 the capacity. Adding
        // register 0, which reads as zero, is a plain copy.
        ctx->SetU64(16, (ulong)((long)ctx->GetU64(5) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetU64(18, (ulong)((long)ctx->GetU64(6) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        // The null test uses register 16 as just copied. The capacity test is a signed 64-bit
        // compare, so a zero or negative capacity also returns -1.
        bool taken0 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (taken0 || !(ctx->GetS64(18) > 0L)) {
            // deltaSlot is a nonzero constant, so the goto always runs, but only after register 2
            // has been set to the result -1.
            const int deltaSlot = 1;
            ctx->SetS32(2, -1);
            if (deltaSlot != 0) goto L_exit;
        }
        // Register 2 is preset to 60 for the compare below. A null source, or one whose first byte
        // is not 60, clears register 4 so that parsing is skipped and the fallback path runs.
        bool taken1 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 60);
        if (!taken1) {
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            bool taken2 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(3, 62);
            if (taken2) goto L_scanTag;
        }
        const int deltaSlot0 = 1;
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        if (deltaSlot0 != 0) goto L_afterTag;
        // Scanning starts one byte past the opening 60. A zero byte found before any 62 leaves
        // register 4 pointing at that zero, so the text path below copies nothing and returns 0.
        L_scanTag:
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        do
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L_afterTag;
            if (ctx->GetU64(2) == ctx->GetU64(3)) break;
            ctx->SetS32(4, ctx->GetS32(4) + 1);
        } while (true);
        // After a 62 is found, the byte just before it is checked. If it equals 0x2F, register 4
        // is cleared and control goes to the fallback; otherwise register 4 points just past the
        // 62. Example: bytes 60, 97, 62 continue after the 62, while 60, 97, 0x2F, 62 select the
        // fallback.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 0xFFFFFFFF));
        ctx->SetS32(3, ctx->GetS32(4) + 1);
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        ctx->SetU64(2, ctx->GetU64(2) ^ 0x2FUL);
        if (ctx->GetU64(2) != 0UL) ctx->SetU64(4, ctx->GetU64(3));
        // A non-null register 4 here means text follows the closing 62. A null register 4 falls
        // through to the fallback at the end of the method.
        L_afterTag:
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            // The first byte is loaded before jumping into the test, so each pass of the loop
            // reads one byte.
            const int deltaSlot1 = 1;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            if (deltaSlot1 != 0) goto L_skipSpaceTest;
            L_skipSpaceLoop:
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            L_skipSpaceTest:
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(2, ctx->GetU64(2) < 32UL ? 1u : 0u);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                goto L_skipSpaceLoop;
            }
            // If the capacity is 1, the copy is skipped, only the terminator is written and the
            // result is 0.
            ctx->SetS32(17, 1);
            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(18) ? 1u : 0u);
            bool taken4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetS64(17) < 2L ? 1u : 0u);
            if (taken4) goto L_copyDone;
            // A remainder that is empty or starts with byte 60 goes straight to L_trimCheck. With
            // the counter still 1, that path writes the terminator and returns 0.
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            ctx->SetU64(3, ctx->GetU64(5) & 0xFFUL);
            bool taken5 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 60);
            if (taken5) goto L_trimCheck;
            bool taken6 = ctx->GetU64(3) == ctx->GetU64(2);
            // Registers 20 and 19 hold the loop constants 38 and 60, so they are not rebuilt on
            // every pass.
            ctx->SetS32(20, 38);
            if (taken6) goto L_trimCheck;
            ctx->SetS32(19, 60);
            bool continueCopy;
            do
            {
                // Any byte other than 38 is copied one for one, and source and destination advance
                // together.
                if (!(ctx->GetU64(5) == ctx->GetU64(20))) {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(5));
                }
                else
                {
                    // A byte equal to 38 goes to sub_0019AAE8 with the destination in register 5
                    // and register 4 advanced past the 38. The value returned in register 2
                    // becomes the new source position, and the destination moves on by one byte.
                    ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
                    ctx->SetU64(31, 0x19B284UL);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    sub_0019AAE8(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    const int deltaSlot2 = 1;
                    // The returned position is taken after the call, and the goto then skips the
                    // plain-byte increments below.
                    ctx->SetU64(4, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
                    if (deltaSlot2 != 0) goto L_copyNext;
                }
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                // Copying ends when the counter reaches the capacity, at a zero byte, or at the
                // next 60. Each exit leaves register 2 holding whether the counter is still below
                // 2, that is, whether nothing was written.
                L_copyNext:
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(18) ? 1u : 0u);
                bool taken7 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetS64(17) < 2L ? 1u : 0u);
                if (taken7) goto L_copyDone;
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                ctx->SetU64(2, ctx->GetU64(5) & 0xFFUL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetU64(2, ctx->GetS64(17) < 2L ? 1u : 0u);
                    goto L_copyDone;
                }
                continueCopy = !(ctx->GetU64(2) == ctx->GetU64(19));
                ctx->SetU64(2, ctx->GetS64(17) < 2L ? 1u : 0u);
            }
            while (continueCopy);
            goto L_copyDone;
            // Each trim step moves the destination back one byte, after the counter has been
            // lowered to match.
            L_trimStep:
            ctx->SetS32(16, ctx->GetS32(16) + -1);
            L_trimCheck:
            ctx->SetU64(2, ctx->GetS64(17) < 2L ? 1u : 0u);
            // With nothing written, the terminator goes at the current destination. Otherwise
            // trailing bytes of value 0 to 32 are trimmed first, stopping before the output would
            // empty.
            L_copyDone:
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(0));
                goto L_terminated;
            }
            // Example: capacity 10, text bytes 104, 105, 32 then 60. The copy leaves the counter
            // at 4 and the destination at offset 3. The trailing 32 is dropped, giving counter 3,
            // and the terminator lands at offset 2, so the result is 2.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 0xFFFFFFFF));
            ctx->SetU64(2, ctx->GetU64(2) < 33UL ? 1u : 0u);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                goto L_trimStep;
            }
            const int deltaSlot3 = 1;
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(0));
            if (deltaSlot3 != 0) goto L_terminated;
        }
        // This point is reached only when register 4 is null. A null fallback in register 7 sets
        // the counter to 0, so the result is -1 and the destination is left untouched.
        bool taken8 = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetS32(17, 1);
        if (!taken8)
        {
            const int deltaSlot4 = 1;
            // Bytes are copied from the fallback until a zero byte, or until the counter reaches
            // the capacity, and then a zero is stored. As in the text path, capacity 1 yields an
            // empty string and result 0.
            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(18) ? 1u : 0u);
            if (deltaSlot4 != 0) goto L_defaultTest;
            L_defaultLoop:
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            ctx->SetS32(7, ctx->GetS32(7) + 1);
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(18) ? 1u : 0u);
            L_defaultTest:
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(0));
                goto L_terminated;
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(2));
                goto L_defaultLoop;
            }
            const int deltaSlot5 = 1;
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(0));
            if (deltaSlot5 != 0) goto L_terminated;
        }
        ctx->SetU64(17, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        // The result is the counter minus one, which is the number of bytes written before the
        // terminator.
        L_terminated:
        ctx->SetS32(2, ctx->GetS32(17) + -1);
        // Restores the saved registers and return address, pops the 96-byte frame and lets
        // OnReturn continue at register 31.
        L_exit:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 holds the address of an object whose fields are read at fixed offsets and is kept
    /// in register 17. Only bit 0 of register 5 is used, at the end, to decide whether sub_003C0480
    /// is called on the object.
    /// </summary>
    public static unsafe void sub_0019B368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019b368u, ctx, ram)) return;
        // The 112-byte frame saves registers 16 to 21 and the return address. The saving stores
        // are interleaved with setup of registers 2, 3, 6, 17 and 21, which does not depend on
        // them.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // Register 2 is built as 4915200 plus 16208 and stored at offset 284 of the object before
        // any other field is touched.
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 16208);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetU64(17, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        ctx->SetS32(6, ctx->GetS32(17) + 252);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // Register 3 is assembled from an upper part and a low OR into a 32-bit multiplier that
        // turns a byte distance into a record count.
        ctx->SetS32(3, -1227161600);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetU64(3, ctx->GetU64(3) | 28087UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetU64(21, (ulong)((long)ctx->GetU64(5) + (long)ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 284, ctx->GetU32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 252));
        // Offsets 252 and 256 hold the start and end addresses of an array. The count is (end -
        // start) times the multiplier, keeping the low 32 bits, shifted right arithmetically by 2.
        // Example: a distance of 56 gives a product whose low 32 bits are 8, and 8 >> 2 is 2,
        // matching the 28-byte step below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        { long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(2, unchecked((int)_p)); }
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // A zero or negative count skips the loop entirely.
        bool taken9 = ctx->GetS64(2) <= 0L;
        ctx->SetU64(18, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        if (!taken9)
        {
            ctx->SetS32(19, -1227161600);
            ctx->SetU64(20, (ulong)((long)ctx->GetU64(6) + (long)ctx->GetU64(0)));
            ctx->SetU64(19, ctx->GetU64(19) | 28087UL);
            ctx->SetU64(16, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
            // Register 16 is the byte offset of the current 28-byte record and register 18 its
            // index. Each pass rereads the array start and end from memory, so the count is
            // recomputed after the calls.
            do
            {
                // The fields at offsets 16 and 20 of the record are each passed to sub_003C0540 in
                // register 4 when nonzero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 252));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 252));
                } else {
                    ctx->SetU64(31, 0x19B3F4UL);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 252));
                }
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                } else {
                    ctx->SetU64(31, 0x19B410UL);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                }
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 252));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                { long _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(19); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(2, unchecked((int)_p)); }
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1u : 0u);
                ctx->SetS32(16, ctx->GetS32(16) + 28);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
        }
        // The value at offset 172 is loaded into register 16 before sub_003BD250 is called, and it
        // is expected to survive that call. It then becomes the second argument to sub_003BFF60,
        // whose first argument is the result of sub_003BD250.
        ctx->SetU64(31, 0x19B43CUL);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0)));
        ctx->SetU64(31, 0x19B448UL);
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0)));
        sub_003BFF60(ctx, ram);
        // When the pointer at offset 168 is nonzero, a table pointer is read from its offset 1256.
        // The table gives a signed 16-bit adjustment at +8, which is added to the pointer to form
        // register 4, and a target address at +12, which is called indirectly with register 5 set
        // to 3.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168));
        bool taken10 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(5, 3);
        if (!taken10)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 1256));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            uint target0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x19B468UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target0, ctx, ram);
        }
        // The pointers at offsets 240, 232 and 228 are each passed to sub_003C0540 when nonzero.
        // The next field is loaded in both branches, so the following test always sees it.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232));
        } else {
            ctx->SetU64(31, 0x19B47CUL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 228));
        } else {
            ctx->SetU64(31, 0x19B490UL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 228));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            ctx->SetS32(4, ctx->GetS32(17) + 268);
        } else {
            ctx->SetU64(31, 0x19B4A4UL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(17) + 268);
        }
        // Four start and end pairs follow, at offsets 268, 252, 212 and 196, and each stored start
        // is passed to sub_003C0540 when nonzero. Registers 16, 18 and 19 hold the addresses of
        // the last three pairs, and register 20 keeps flag bit 0 for the end.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 268));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetU64(20, (ulong)(ctx->GetU64(21) & 1UL));
        ctx->SetS32(16, ctx->GetS32(17) + 252);
        ctx->SetS32(18, ctx->GetS32(17) + 212);
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
        bool taken14 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(19, ctx->GetS32(17) + 196);
        if (!taken14)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 252));
        } else {
            ctx->SetU64(31, 0x19B4FCUL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 252));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 28);
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
                ctx->SetS32(3, ctx->GetS32(3) + 28);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212));
        } else {
            ctx->SetU64(31, 0x19B544UL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196));
        } else {
            ctx->SetU64(31, 0x19B58CUL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (true);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        }
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x19B5D4UL);
            sub_003C0540(ctx, ram);
        }
        // Register 16 is restored from the frame before the flag test, and again after
        // sub_003C0480, which receives the object address in register 4.
        bool taken19 = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        if (!taken19)
        {
            ctx->SetU64(31, 0x19B5E4UL);
            ctx->SetU64(4, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        }
        // Restores the remaining saved registers and return address, pops the 112-byte frame and
        // returns through OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
