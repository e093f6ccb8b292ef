/*
 * Two routines that operate on a MIPS-style register file (CpuContext) and emulated memory (ram),
 * with register 29 as the stack pointer, 31 as the return address, 4 to 7 as arguments, 2 as the
 * result and 0 as zero. sub_0042F6C8 takes an owner object and a request record and finds a
 * 260-byte entry by the request's index. With sub_003DC988 and sub_003DC9A8 called in pairs on the
 * owner and on entry+188, it picks a handler from a 6-bit type field in the request. Several types
 * go to sub_0042F4E8, which moves at most one capped chunk of the entry's pending count through
 * sub_0046A470, waits by polling a status byte, and advances the entry's progress word at +32.
 * Both routines save callee-saved registers in a stack frame on entry and restore them before
 * passing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Expects an entry pointer in register 5 and a mode in register 6 (126, 125 or 127 when called
    /// from sub_0042F6C8); register 4 is overwritten before it is read. Returns in register 2 the
    /// chunk count handled by this call, or 0 when nothing was pending or the wait was abandoned.
    /// </summary>
    public static void sub_0042F4E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x42F4E8u, ctx, ram)) return;

        // Reserves a 192-byte frame. Registers 16 to 21 are saved as full 128-bit values at +96 to
        // +176 and register 31 at +80, which leaves the low 80 bytes as scratch; sub_00468558
        // writes its status record there.
        ctx->SetS32(29, ctx->GetS32(29) + (-192));
        ctx->SetS32(4, 12);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(16));
        ctx->SetS32(3, 5898240);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(17));
        // 5898240 - 32640 = 5865600, the base of a table of 12-byte slots indexed below.
        ctx->SetS32(3, ctx->GetS32(3) + (-32640));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(19));
        // Registers 17 and 16 keep the entry pointer and the mode across every call below, which
        // is why those registers are saved first.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetU64(31));
        // Slot address = [entry+4] * 12 + 5865600, and the entry pointer is stored into that slot;
        // for [entry+4] = 2 this is 5865624. The multiply also fills LO and HI the way the
        // hardware multiply does.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
        {
            long mulRes = (long)(int)ctx->GetS32(2) * (int)ctx->GetS32(4);
            ctx->LO = unchecked((ulong)(int)(mulRes));
            ctx->HI = unchecked((ulong)(int)(mulRes >> 32));
            ctx->SetS32(2, unchecked((int)(mulRes)));
        }
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(17));
        // Before each call, register 31 is loaded with the address to resume at. Here sub_00465AE8
        // receives [entry+4] in register 4.
        ctx->SetU64(31, 4388148UL);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
        sub_00465AE8(ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 228), ctx->GetU32(0));
        // Remaining = [entry+0] - [entry+32] in 32-bit unsigned arithmetic, after [entry+228] has
        // been cleared. When nothing remains, the body is skipped and the result is 0.
        ctx->SetS32(19, (int)((uint)(ctx->GetS32(2)) - (uint)((int)ctx->GetS32(5))));
        {
            bool cond = (ctx->GetU64(19) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 56))));
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24))));
                // The compare is unsigned. If the cap at [entry+56] is below the remaining count,
                // the cap is used instead, so one call never moves more than [entry+56]; for
                // example, remaining 500 with cap 256 gives a chunk of 256.
                ctx->SetU64(3, (ctx->GetU64(2) < ctx->GetU64(19)) ? 1UL : 0UL);
                if (ctx->GetU64(3) != 0UL)
                {
                    ctx->SetU64(19, ctx->GetU64(2));
                }
                ctx->SetU64(31, 4388200UL);
                // sub_004679E8 receives [entry+24], the progress word [entry+32] and the chunk
                // size.
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                sub_004679E8(ctx, ram);
                ctx->SetS32(2, 126);
                {
                    // [entry+84] is cleared on both paths. Mode 126 goes through a temporary
                    // buffer, while any other mode gives sub_0046A470 the pointer at [entry+52]
                    // directly.
                    bool condLoc0 = (ctx->GetU64(16) != ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 84), ctx->GetU32(0));
                    if (!condLoc0)
                    {
                        // Rounds the chunk size up to a multiple of 64: 100 + 63 = 163, 163 >> 6 =
                        // 2, 2 << 6 = 128.
                        ctx->SetS32(16, ctx->GetS32(19) + 63);
                        ctx->SetS32(16, unchecked((int)((uint)(ctx->GetS32(16)) >> 6)));
                        ctx->SetU64(31, 4388228UL);
                        ctx->SetS32(16, (int)((uint)(ctx->GetS32(16)) << 6));
                        // The result of sub_003BD250 becomes the first argument of sub_003BFC60,
                        // followed by the rounded size, 64, 0 and 0. Its result in register 21 is
                        // the buffer given to sub_0046A470 and later to sub_003BFF60. A zero
                        // result leaves register 21 at zero, which skips that later step.
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(6, 64);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 4388252UL);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003BFC60(ctx, ram);
                        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24))));
                        // sub_0046A470 receives the mode, [entry+4], [entry+24] and the buffer in
                        // registers 4 to 7.
                        ctx->SetS32(4, 126);
                        ctx->SetU64(31, 4388276UL);
                        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                        sub_0046A470(ctx, ram);
                    }
                    else
                    {
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24))));
                        ctx->SetU64(31, 4388304UL);
                        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 52))));
                        sub_0046A470(ctx, ram);
                    }
                }
                // sub_00469CE0 receives [entry+4] and [entry+160]. Register 16 now holds
                // entry+188, and register 20 starts the wait counter at 0.
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 160))));
                ctx->SetS32(16, ctx->GetS32(17) + 188);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                ctx->SetU64(31, 4388324UL);
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00469CE0(ctx, ram);
                ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                ctx->SetU64(31, 4388336UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // The caller, sub_0042F6C8, has already called sub_003DC988 on entry+188. Calling
                // sub_003DC9A8 on it here, before the wait, and sub_003DC988 again after the loop
                // keeps the pair balanced for the caller's own final sub_003DC9A8.
                sub_003DC9A8(ctx, ram);
                ctx->SetU64(31, 4388344UL);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00466EC8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 4388356UL);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // sub_00468558 fills a status record at the stack pointer for the object in
                // [entry+4]; the loop below polls the byte at offset 17 of that record.
                sub_00468558(ctx, ram);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 17)));
                // Loops while the status byte equals 1. Each such pass increments register 20. On
                // passes 1 to 29 it calls sub_004832E0 with 33333 and reads the status again. On
                // pass 30 it zeroes the chunk count, calls sub_00465AE8 and then sub_00466EC8(0),
                // and leaves the loop. Any other status value ends the loop with the chunk count
                // kept.
                while (true)
                {
                    ctx->SetS32(2, 1);
                    {
                        bool condLoc2 = (ctx->GetU64(3) != ctx->GetU64(2));
                        if (condLoc2)
                        {
                            break;
                        }
                        ctx->SetS32(20, ctx->GetS32(20) + 1);
                        ctx->SetU64(2, (((long)ctx->GetU64(20) < (long)30L) ? 1UL : 0UL));
                        {
                            bool condLoc3 = !(ctx->GetU64(2) != ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            if (condLoc3)
                            {
                                ctx->SetU64(31, 4388428UL);
                                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00465AE8(ctx, ram);
                                ctx->SetU64(31, 4388436UL);
                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00466EC8(ctx, ram);
                                break;
                            }
                        }
                    }
                    ctx->SetU64(31, 4388376UL);
                    ctx->SetU64(4, ctx->GetU64(0) | 33333UL);
                    sub_004832E0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 4388388UL);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00468558(ctx, ram);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 17)));
                }
                // -65536 | 65535 yields -1, with all 32 bits set, as the second argument.
                // sub_0042F6C8 passes the same value to sub_003DC988.
                ctx->SetS32(5, -65536);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4388452UL);
                ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
                sub_003DC988(ctx, ram);
                {
                    // With no buffer (any mode other than 126, or a zero result from
                    // sub_003BFC60), only the progress word is reloaded. With a buffer,
                    // sub_00463750 gets [entry+52], the buffer and the count, but only if the
                    // count survived the wait; the buffer then goes to sub_003BFF60 in either
                    // case.
                    bool condLoc4 = (ctx->GetU64(21) == ctx->GetU64(0));
                    if (condLoc4)
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32))));
                    }
                    else
                    {
                        {
                            bool condLoc5 = (ctx->GetU64(19) == ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            if (!condLoc5)
                            {
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 52))));
                                ctx->SetU64(31, 4388480UL);
                                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                sub_00463750(ctx, ram);
                            }
                        }
                        ctx->SetU64(31, 4388488UL);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 4388500UL);
                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32))));
                    }
                    // The result is the chunk count, and [entry+32] advances by it. An abandoned
                    // wait therefore leaves progress unchanged and returns 0.
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)((uint)(ctx->GetS32(3)) + (uint)((int)ctx->GetS32(19))));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 32), ctx->GetU32(3));
                }
            }
        }
        // Restores registers 16 to 21 and 31 from the same offsets used in the prologue, then pops
        // the 192-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes an owner object in register 4 and a request record in register 5. Returns in register
    /// 2 the handler's result, or 0 when the entry is missing or inactive, or when sub_0042FAB0
    /// returns zero.
    /// </summary>
    public static void sub_0042F6C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x42F6C8u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + (-144));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(18));
        // Register 18 keeps the owner and register 16 the request for the whole call. sub_003DC988
        // is called on the owner with -1 before the entry is read, and each exit path calls
        // sub_003DC9A8 on the owner.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, -65536);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31));
        ctx->SetU64(31, 4388600UL);
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        sub_003DC988(ctx, ram);
        // Entry lookup: the index [request+4] must be non-zero and below [owner+28] (unsigned
        // compare), giving [owner+24] + index * 260; index 3 gives offset 780. Otherwise register
        // 17 stays 0.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
        {
            bool cond = (ctx->GetU64(6) == ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 28))));
                ctx->SetU64(2, (ctx->GetU64(6) < ctx->GetU64(2)) ? 1UL : 0UL);
                {
                    bool condLoc6 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 260);
                    if (!condLoc6)
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24))));
                        {
                            long mulRes = (long)(int)ctx->GetS32(6) * (int)ctx->GetS32(2);
                            ctx->LO = unchecked((ulong)(int)(mulRes));
                            ctx->HI = unchecked((ulong)(int)(mulRes >> 32));
                            ctx->SetS32(2, unchecked((int)(mulRes)));
                        }
                        ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(2));
                    }
                }
            }
        }
        bool entryOpened = false;
        {
            // Only an entry whose word at +60 is non-zero is used. A null or inactive entry goes
            // straight to the zero-result path without touching entry+188.
            bool condLoc7 = !(ctx->GetU64(17) == ctx->GetU64(0));
            if (condLoc7)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 60))));
                {
                    bool condLoc8 = (ctx->GetU64(2) == ctx->GetU64(0));
                    // entry+188 is kept in register 20 so the same pointer can later be passed to
                    // sub_003DC9A8.
                    ctx->SetS32(4, ctx->GetS32(17) + 188);
                    if (!condLoc8)
                    {
                        ctx->SetS32(5, -65536);
                        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetU64(31, 4388676UL);
                        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
                        sub_003DC988(ctx, ram);
                        // Copies 28 bytes of the request to the bottom of the stack. Each
                        // Left/Right pair moves 8 bytes whose address need not be 8-byte aligned,
                        // followed by one word at +24. sub_0042FAB0 works on this copy, not on the
                        // request itself.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 7)); Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16)));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16) + 15)); Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16) + 8));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(16) + 23)); Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(16) + 16));
                        ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24))));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7)); Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 15)); Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 8));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 23)); Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 16));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 4388752UL);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(9));
                        // Called with the owner, the copy, 0 and 0. A non-zero result carries
                        // [request+4] in register 3 to the handler path. A zero result calls
                        // sub_003DC9A8 on entry+188 and then falls through to the owner call and
                        // result 0.
                        sub_0042FAB0(ctx, ram);
                        {
                            bool condLoc9 = (ctx->GetU64(2) == ctx->GetU64(0));
                            if (!condLoc9)
                            {
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                                entryOpened = true;
                            }
                            else
                            {
                                ctx->SetU64(31, 4388768UL);
                                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                sub_003DC9A8(ctx, ram);
                            }
                        }
                    }
                }
            }
        }
        if (!entryOpened)
        {
            ctx->SetU64(31, 4388776UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DC9A8(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Register 19, the result, defaults to 0. The index, [request+32] and [request+36] are
            // stored into the entry at +24, +52 and +56, which sub_0042F4E8 reads back; +56 is its
            // per-call cap.
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 232))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 24), ctx->GetU32(3));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 52), ctx->GetU32(2));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36))));
            {
                // A non-zero [entry+232] routes the request to sub_00439A10. That call gets the
                // owner, [request+4], [request+32], [request+36], the address of a word at
                // stack+32 that is zeroed first, and 0.
                bool condLoc10 = (ctx->GetU64(4) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 56), ctx->GetU32(3));
                if (!condLoc10)
                {
                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36))));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))));
                    ctx->SetS32(8, ctx->GetS32(29) + 32);
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32))));
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 4388848UL);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(0));
                    sub_00439A10(ctx, ram);
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    // Type = halfword [request+10] & 63. Type 1 calls sub_0042F4E8 with mode 126,
                    // type 2 with 125 and type 3 with 127. Type 0 uses sub_0042F020 when
                    // [owner+240] is non-zero, and mode 126 otherwise. Types 4 to 63 call nothing
                    // and return 0. For example, 66 & 63 = 2 selects mode 125.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 10)));
                    ctx->SetS32(3, 1);
                    ctx->SetU64(5, ctx->GetU64(2) & 63UL);
                    bool callTransfer = false;
                    {
                        bool condLoc11 = (ctx->GetU64(5) == ctx->GetU64(3));
                        ctx->SetU64(2, (((long)ctx->GetU64(5) < (long)2L) ? 1UL : 0UL));
                        if (condLoc11)
                        {
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(6, 126);
                            callTransfer = true;
                        }
                        else
                        {
                            bool condLoc12 = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, 2);
                            if (!condLoc12)
                            {
                                bool condLoc13 = (ctx->GetU64(5) == ctx->GetU64(0));
                                if (condLoc13)
                                {
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 240))));
                                    bool condLoc16 = (ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    if (!condLoc16)
                                    {
                                        ctx->SetU64(31, 4388940UL);
                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                        sub_0042F020(ctx, ram);
                                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                                    }
                                    else
                                    {
                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetS32(6, 126);
                                        callTransfer = true;
                                    }
                                }
                            }
                            else
                            {
                                bool condLoc14 = (ctx->GetU64(5) == ctx->GetU64(2));
                                ctx->SetS32(2, 3);
                                if (condLoc14)
                                {
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetS32(6, 125);
                                    callTransfer = true;
                                }
                                else
                                {
                                    bool condLoc15 = (ctx->GetU64(5) == ctx->GetU64(2));
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    if (condLoc15)
                                    {
                                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetS32(6, 127);
                                        callTransfer = true;
                                    }
                                }
                            }
                        }
                    }
                    if (callTransfer)
                    {
                        ctx->SetU64(31, 4389008UL);
                        // Registers 4 to 6 hold the owner, the entry and the mode, but
                        // sub_0042F4E8 overwrites register 4 before reading it.
                        sub_0042F4E8(ctx, ram);
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                }
            }
            // sub_003DC9A8 is called on entry+188 first and then on the owner, in the reverse of
            // the order sub_003DC988 was called, before register 19 is returned.
            ctx->SetU64(31, 4389020UL);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_003DC9A8(ctx, ram);
            ctx->SetU64(31, 4389028UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DC9A8(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        }
        // Restores registers 16 to 20 and 31 and pops the 144-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
