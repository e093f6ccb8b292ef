/*
 * Two routines work on the emulated registers in ctx and the memory in ram. Each opens a stack
 * frame from register 29, saves the callee registers, and restores them before passing register 31
 * to RuntimeDispatcher.OnReturn. sub_00365310 scans the string from offset 8 of the object in the
 * slot its r6 points to. When the scan allows, it moves that object into the r8 slot directly,
 * adjusting the 16-bit counts at offset 0 of both objects. Otherwise it calls sub_00365480, which
 * walks that string segment by segment, and then stores the object produced by sub_003B5168 into
 * the r8 slot with the same count adjustment. Both routines return a 0 or 1 flag in r2.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Auto-generated recompiled functions.</summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs: r4 may be stored into the word r7 points to, and a nonzero r5 forces the slow path.
    /// r6 and r8 point to words that each hold an object whose 16-bit count sits at offset 0.
    /// </summary>
    public static unsafe void sub_00365310(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has taken this entry address, the whole body is skipped,
        // so no frame is opened.
        if (RuntimeDispatcher.CheckEntry(0x00365310u, ctx, ram)) return;
        // 352-byte frame: bytes 0 to 255 form the area handed to sub_00365480, the word at 256
        // receives the result slot for sub_003B5168, and offsets 272 upward keep ra and registers
        // 16 to 19.
        ctx->SetS32(29, ctx->GetS32(29) + -352);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(17));
        // Arguments move into registers 16 to 19 because the calls below overwrite r4 to r8;
        // adding register 0 is a plain copy.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        // r6 starts as 1, which allows the fast path; r7 holds the byte value 58 compared in the
        // loop.
        ctx->SetS32(6, 1);
        ctx->SetS32(7, 58);
        // The scanned string starts at offset 8 of the object in the r6 slot.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, ctx->GetS32(2) + 8);
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        // A zero byte ends the scan with r6 still 1, while any byte below 48 as a signed value (so
        // 0x80 and above too) or equal to 58 clears it. For example, bytes 49, 50, 0 keep r6 = 1,
        // but bytes 49, 58 clear it.
        while (true)
        {
            bool b = ctx->GetU64(3) == ctx->GetU64(0);
            // r4 advances before the branch, so the read at the bottom of the loop fetches the
            // following byte.
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            if (b)
            {
                goto L0;
            }
            ctx->SetU64(2, ctx->GetS64(3) < 0x30L ? 1UL : 0UL);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                goto L0;
            }
            if (ctx->GetU64(3) == ctx->GetU64(7))
            {
                break;
            }
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        }
        // Reached only through the break on byte 58, which rules out the fast path just as a low
        // byte does.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        L0: ;
        // The slow path runs when the scan failed or r5 is nonzero, and both of its branches pass
        // the r6 slot on as r6 to sub_00365480.
        if (ctx->GetU64(6) == ctx->GetU64(0))
        {
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            // Fast path: the object in the r6 slot gains a count before the r8 slot's object loses
            // one, which keeps the count from passing through zero when both slots hold the same
            // object.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            // The decremented count is masked to 16 bits before the zero test, so a count of 1
            // becomes 0 and triggers the release, while a count of 0 wraps to 0xFFFF and does not.
            ctx->SetU64(3, ctx->GetU64(2) & 0xFFFFUL);
            bool c = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (!c)
            {
                // On zero, sub_003AD7F8 gets the word at 0x00529918 (0x530000 plus 0xFFFF9918,
                // wrapped to 32 bits) in r4 and the object's halfword at offset 4 plus 9 in r6.
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, 0x530000);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
                ctx->SetU64(31, 0x003653BCUL);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            // The object is reloaded from the r6 slot after the possible call, stored into the r8
            // slot, and r4 is written to the word r7 points to; r2 = 0 is returned.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU32(3));
            bool d = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), (uint)ctx->GetU32(18));
            if (d) goto L1;
        }
        // sub_00365480 receives r4, the caller's unchanged r5, the r6 slot, r7 as its output word
        // pointer, and this frame's stack pointer as r8.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003653E0UL);
        ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00365480(ctx, ram);
        // The 0/1 flag from sub_00365480 replaces the slot pointer in register 16 and becomes this
        // routine's return value.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003653F0UL);
        // sub_003B5168 gets the stack area in r5 and the address of the stack word at 256 in r4;
        // that word is then used as an object with a 16-bit count.
        ctx->SetS32(4, ctx->GetS32(29) + 256);
        sub_003B5168(ctx, ram);
        // Same count swap as the fast path: the new object gains one count, then the r8 slot's old
        // object loses one and is released through sub_003AD7F8 on zero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 0xFFFFUL);
        bool e = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!e)
        {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 0x530000);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
            ctx->SetU64(31, 0x0036542CUL);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        // The new object is stored into the r8 slot and then loses one count for the stack word
        // that no longer holds it; this release also runs only on zero.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU32(5));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 0xFFFFUL);
        bool f = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!f)
        {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 0x530000);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
            ctx->SetU64(31, 0x0036545CUL);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        // On the slow path, r2 is the flag from sub_00365480; the fast path joins below with r2 =
        // 0.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        L1: ;
        // Registers come back from the offsets they were saved to, then the frame is popped before
        // OnReturn receives ra.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetS32(29, ctx->GetS32(29) + 352);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Splits the string from offset 8 of the object in the r6 slot into segments, passes each to
    /// sub_003ABD48 starting from the value in r4, and writes the final value to the word r7 points
    /// to. Returns r2 = 1 if the string began with byte 47, else 0.
    /// </summary>
    public static unsafe void sub_00365480(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00365480u, ctx, ram)) return;
        // 416-byte frame: bytes 0 to 255 collect the current segment, the word at 256 is the slot
        // for sub_003B5168, and offsets 272 upward hold ra and registers 16 to 23.
        ctx->SetS32(29, ctx->GetS32(29) + -416);
        ctx->SetS32(2, 47);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(19));
        // Register 17 holds the current value (starting from r4), 19 holds the caller's r5, 20 the
        // output word pointer, 21 the return flag, and 22 the caller's area.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU64(31));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // The caller's area starts as an empty string, which is all it holds if the routine exits
        // before sub_0047C954.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(22), (byte)ctx->GetU32(0));
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 8u));
        bool b = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(5, ctx->GetS32(6) + 8);
        // A leading byte 47 is skipped and sets the flag. The starting value then becomes the word
        // at offset 84 of the object reached by following the word at 0x00529938, its word at
        // offset 40, and that word's first word.
        if (!b)
        {
            ctx->SetS32(2, 0x530000);
            ctx->SetS32(16, ctx->GetS32(6) + 9);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9938u));
            ctx->SetS32(21, 1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));
            bool c = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), (uint)ctx->GetU32(17));
            if (c) goto L0;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), (uint)ctx->GetU32(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        L0: ;
        // r4 is the write cursor into the local segment; register 23 keeps 0x530000 as the base
        // for the release lookups inside the loop.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(23, 0x530000);
        while (true)
        {
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, 46);
            bool d = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
            if (!d)
            {
                // Bytes below 47 include zero, which ends the string and jumps to the final store;
                // all other bytes reach the copy tail with their unsigned value in r2.
                ctx->SetU64(2, ctx->GetS64(3) < 0x2FL ? 1UL : 0UL);
                bool e = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 58);
                if (!e)
                {
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(0));
                        goto L3;
                    }
                    bool f = true;
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
                    if (f) goto L6;
                }
                // Byte 58 terminates the segment and jumps to the block that resolves it and
                // finishes.
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(0));
                    goto L1;
                }
                bool g = true;
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
                if (g) goto L6;
            }
            // A 46 followed by another 46 copies both bytes into the segment and keeps scanning.
            // For example, bytes 46, 46, 65 put 46, 46 in the segment and resume at 65.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1u));
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(5));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                bool h = true;
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                if (h) goto L5;
            }
            // A single 46 followed by a nonzero byte terminates and resolves the segment; a 46
            // that is the last byte skips that and exits with zero in the output word.
            bool i = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            if (!i)
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(0));
                ctx->SetU64(31, 0x00365574UL);
                ctx->SetS32(4, ctx->GetS32(29) + 256);
                sub_003B5168(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(29) + 256);
                ctx->SetU64(31, 0x00365584UL);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                // sub_003ABD48 gets the current value in r4, the address of the segment slot in
                // r5, and register 19 in r6; its result becomes the new current value.
                sub_003ABD48(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & 0xFFFFUL);
                bool j = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (!j)
                {
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0xFFFF9918u));
                    ctx->SetU64(31, 0x003655B0UL);
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                // Clearing register 19 after a lookup means the caller's r5 is passed again only
                // if it was still unused. A nonzero result skips the 46 and restarts the segment
                // at the stack pointer; a zero result stores 0 in the output word and returns.
                bool k = !(ctx->GetU64(17) == ctx->GetU64(0));
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                if (k) goto L2;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), (uint)ctx->GetU32(0));
            bool l = true;
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            if (l) break;
            // Byte 58 path: the segment is resolved the same way, but the result goes to register
            // 18, so the value in 17 survives a zero result.
            L1: ;
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003655D0UL);
            ctx->SetS32(4, ctx->GetS32(29) + 256);
            sub_003B5168(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(29) + 256);
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003655E0UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003ABD48(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 0xFFFFUL);
            bool m = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (!m)
            {
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0xFFFF9918u));
                ctx->SetU64(31, 0x0036560CUL);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            // A nonzero result is stored in the output word, and sub_0047C954 gets the caller's
            // area and the bytes after the 58. A zero result skips the 58 and keeps scanning with
            // the previous value.
            bool n = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            if (!n)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), (uint)ctx->GetU32(18));
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                bool o = true;
                ctx->SetS32(5, ctx->GetS32(16) + 1);
                if (o) goto L4;
            }
            L2: ;
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            bool p = true;
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (p) continue;
            L3: ;
            // At the end of the string, a nonzero register 19 means no lookup ran, so the caller's
            // r5 replaces the current value before it goes to the output word.
            if (ctx->GetU64(19) != 0UL)
            {
                ctx->SetU64(17, ctx->GetU64(19));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), (uint)ctx->GetU32(17));
            // sub_0047C954 gets the caller's area in r4 and the last, unresolved segment at the
            // stack pointer in r5.
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            L4: ;
            ctx->SetU64(31, 0x00365648UL);
            // Both finishing paths return the flag in r2 after this call.
            sub_0047C954(ctx, ram);
            bool q = true;
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            if (q) break;
            L5: ;
            // Copy tail: this reload serves the doubled-46 case, then the byte in r2 is stored at
            // the segment cursor and both pointers advance before the next byte is read.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
            L6: ;
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
            bool r = true;
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            if (!r) break;
        }
        // Restores use the same offsets as the saves, so registers 16 to 23 and ra return
        // unchanged to the caller.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetS32(29, ctx->GetS32(29) + 416);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
