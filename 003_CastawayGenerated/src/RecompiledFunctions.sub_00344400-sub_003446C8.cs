/*
 * These routines work on guest registers in a CpuContext and on guest RAM. They take arguments in
 * r4 to r9 and f12/f13, return a result in r2, and reach memory only through Ps2Memory. The two
 * leaf routines work on data in place: one removes a matching word from a global slot table, and
 * the other turns a UTF-8 byte range into 16-bit units. The others save callee-saved registers and
 * r31 in a frame under r29, keep the object from r4 in r17 across nested calls, set r31 before
 * each call, and update object fields from the helpers' results. Two short entry points shift r29
 * and then fall into such a body, and the full bodies end by handing r31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Compares r4 with the word at 5373952 + 23632 = 5397584. On a match it zeroes that word and
    /// returns 1 in r2; otherwise it returns 0 and leaves memory unchanged.
    /// </summary>
    public static unsafe void sub_00344400(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry for this function's guest address ends the call before any
        // register is touched.
        if (RuntimeDispatcher.CheckEntry(3425280, ctx, ram)) return;
        ctx->SetS32(2, 5373952);
        // r0 reads as zero, so adding it copies a register and r0 + r0 clears one. r7 is the found
        // flag and starts at 0.
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // r3 gets the first slot of the table that the loop indexes as r5 * 4 + 5397584.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 23632)));
        ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // A match with the first slot skips the scan, leaving r5 at 0 and exitedEarly false.
        var condLoop0 = ctx->GetU64(6) == ctx->GetU64(3);
        ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
        var exitedEarly = false;
        if (!condLoop0)
        {
            // r5 becomes 1 here, so condExit holds on the first pass and the loop leaves with
            // exitedEarly set and r7 still 0.
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
            while (true)
            {
                var condExit = ctx->GetS64(5) > 0L;
                ctx->SetS32(2, (int)ctx->GetS32(8) + (int)23632);
                if (condExit)
                {
                    exitedEarly = true;
                    break;
                }
                // The slot address is r5 shifted left by 2 plus the base in r2; for example, r5 =
                // 1 gives 5397588.
                ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                if (ctx->GetU64(6) == ctx->GetU64(4))
                {
                    break;
                }
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
            }
        }
        // Only a path that ends with exitedEarly false reaches this branch and sets the found
        // flag.
        if (!exitedEarly)
        {
            ctx->SetS32(7, 1);
        }
        if (!(ctx->GetU64(7) == ctx->GetU64(0)))
        {
            // With r5 = 0, the first-slot case, the base slot is cleared directly.
            if (!(ctx->GetS64(5) < 0L))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 23632), (uint)(ctx->GetU32(0)));
            }
            else
            {
                // For a negative r5, each word from slot r5 + 1 is copied down one slot until r5
                // reaches 0, and then the base slot is cleared.
                ctx->SetS32(2, (int)5373952);
                ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 23632));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (uint)(ctx->GetU32(2)));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                }
                while (ctx->GetS64(5) < 0L);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 23632), (uint)(ctx->GetU32(0)));
            }
        }
        // r2 carries the found flag back: 1 after a match, 0 otherwise.
        ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Decodes the bytes from r4 up to r4 + r5 (end excluded) and writes one 16-bit unit per
    /// character at r6, moving r6 on by 2 each time. Nothing is written when r5 is 0, and no
    /// terminator is added.
    /// </summary>
    public static unsafe void sub_003444A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3425448, ctx, ram)) return;
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(ctx->GetS32(7) + ctx->GetS32(5)));
        // The start-below-end test is unsigned on the 32-bit end address; r5 is then reused to
        // hold that end address.
        ctx->SetU64(2, (ulong)(ctx->GetU64(7) < ctx->GetU64(3) ? 1 : 0));
        var condLoop0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        if (!condLoop0)
        {
            // r9 and r8 hold the lead-byte patterns for the multi-byte forms: the top three bits
            // equal to 192 mark a two-byte sequence, and the top four bits equal to 224 mark a
            // three-byte one.
            ctx->SetS32(9, (int)192);
            ctx->SetS32(8, (int)224);
            // The byte is loaded sign-extended, so any byte of 128 or more reads as negative and
            // takes the multi-byte path. It is reloaded zero-extended into r3 for masking.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(7))));
            while (true)
            {
                var condMultiByte = ctx->GetS64(2) < 0L;
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(7))));
                var wroteChar = true;
                if (!condMultiByte)
                {
                    // Bytes below 128 are stored unchanged in one unit; for example, 0x41 becomes
                    // 0x0041.
                    ctx->SetU64(2, ctx->GetU64(3) & 255);
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(6)), (ushort)((uint)(ctx->GetU32(2))));
                    ctx->SetS32(7, (int)(ctx->GetS32(7) + 1));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(3) & 224);
                    var condNotTwoByte = !(ctx->GetU64(2) == ctx->GetU64(9));
                    ctx->SetU64(2, ctx->GetU64(3) & 240);
                    if (!condNotTwoByte)
                    {
                        // Two-byte case: the lead's low five bits are shifted left by 6 and OR'd
                        // with the next byte's low six bits. For example, 0xC3 0xA9 gives (3 << 6)
                        // | 0x29 = 0xE9. Continuation bytes are not checked.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(7) + 1)));
                        ctx->SetU64(3, ctx->GetU64(3) & 31);
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 6));
                        ctx->SetS32(7, (int)(ctx->GetS32(7) + 2));
                        ctx->SetU64(2, ctx->GetU64(2) & 63);
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(6)), (ushort)((uint)(ctx->GetU32(2))));
                    }
                    else
                    {
                        // For any other lead byte nothing is written and neither r7 nor r6
                        // advances. r2 keeps the start-below-end test computed here for the loop
                        // check.
                        var condNotThreeByte = !(ctx->GetU64(2) == ctx->GetU64(8));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(7) < ctx->GetU64(5) ? 1 : 0));
                        if (condNotThreeByte)
                        {
                            wroteChar = false;
                        }
                        else
                        {
                            // Three-byte case: the lead's low four bits are shifted left by 12,
                            // the second byte's low six bits are shifted left by 6, and the third
                            // byte's low six bits are OR'd in. For example, 0xE2 0x82 0xAC gives
                            // 0x2000 | 0x80 | 0x2C = 0x20AC.
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(7) + 1)));
                            ctx->SetU64(3, ctx->GetU64(3) & 15);
                            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(7) + 2)));
                            ctx->SetS32(3, (int)(ctx->GetU32(3) << 12));
                            ctx->SetU64(2, ctx->GetU64(2) & 63);
                            ctx->SetS32(7, (int)(ctx->GetS32(7) + 3));
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 6));
                            ctx->SetU64(4, ctx->GetU64(4) & 63);
                            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
                            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(6)), (ushort)((uint)(ctx->GetU32(4))));
                        }
                    }
                }
                if (wroteChar)
                {
                    // After each written unit the output moves on by 2, and the loop continues
                    // while the source pointer is still below the end.
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 2));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(7) < ctx->GetU64(5) ? 1 : 0));
                }
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(7))));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Takes an object in r4 and flags in r5. It first stores 5111808 - 20152 = 5091656 at
    /// object+108. Then, for the words at +64, +48 and +44 in that order, it calls sub_003BD250 and
    /// passes that r2 result in r4, with the field in r5, to sub_003BFF60.
    /// </summary>
    public static unsafe void sub_00344558(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3425624, ctx, ram)) return;
        // Reserves a 64-byte frame with r31 at +0, r18 at +16, r17 at +32 and r16 at +48, the last
        // three saved as full 128-bit values.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        ctx->SetS32(2, (int)5111808);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -20152));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        // r17 and r18 keep the object and the flags across the nested calls, since each callee may
        // overwrite the argument registers.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 64)));
        // r31 gets the address to resume at, which the callee hands to OnReturn when it finishes.
        ctx->SetU64(31, (uint)(3425684 - 12));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 108), (uint)(ctx->GetU32(2)));
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, (uint)(3425696 - 12));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(31, (uint)(3425704 - 12));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 48)));
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, (uint)(3425716 - 12));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(31, (uint)(3425724 - 12));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 44)));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, (uint)(3425736 - 12));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // A nonzero word at +68 is passed to sub_003C0480 and then cleared, so a later run does
        // not pass the same pointer again.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 68)));
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, (uint)(3425756 - 12));
            sub_003C0480(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 68), (uint)(ctx->GetU32(0)));
        }
        // Bit 0 of the flags decides whether the object itself also goes to sub_003C0480. With
        // flags 2 the call is skipped; with flags 3 it runs.
        ctx->SetU64(2, ctx->GetU64(18) & 1);
        var condSkipRelease = ctx->GetU64(2) == ctx->GetU64(0);
        // r16 is restored before the branch and again after the call, so it holds its saved value
        // on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        if (!condSkipRelease)
        {
            ctx->SetU64(31, (uint)(3425780 - 12));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Raises r29 by 112 and enters sub_00344608, which takes its 80-byte frame from that raised
    /// value. After it returns, r29 is left 112 above its entry value; for example, 1000 becomes
    /// 1112.
    /// </summary>
    public static unsafe void sub_00344600(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3425792, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        sub_00344608(ctx, ram);
        return;
    }

    /// <summary>
    /// Takes an object in r4 and a float in f12. It proceeds only when the pointer at object+12 is
    /// nonzero and the structure it points to has a nonzero word at +0 or at +12. It then runs
    /// sub_00440560 with the structure's float at +36, fetches 8 bytes through sub_00453510, copies
    /// them to object+36, and runs sub_00440560 again with the caller's float.
    /// </summary>
    public static unsafe void sub_00344608(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3425800, ctx, ram)) return;
        // The 80-byte frame holds r31 at +16, r17 at +32, r16 at +48, f20 at +64 and f21 at +72.
        // r29 itself is passed as the output address to sub_00453510, so the first 8 bytes serve
        // as its buffer.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 72), ctx->GetFpuBits(21));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetFpuBits(20));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
        var condNoTarget = ctx->GetU64(3) == ctx->GetU64(0);
        // f21 keeps the caller's f12, because f12 is reloaded for the first helper call.
        ctx->SetFpuBits(21, (uint)(ctx->GetFpuBits(12)));
        if (!condNoTarget)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
            var condHasFirst = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(16, 4849664);
            var condNothingToDo = false;
            // When the first word is zero, the word at +12 decides, and both being zero skips
            // every call.
            if (!condHasFirst)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
                condNothingToDo = ctx->GetU64(2) == ctx->GetU64(0);
            }
            if (!condNothingToDo)
            {
                // The 32-bit pattern in r1 is moved raw into f20 and used as f13 in both
                // sub_00440560 calls.
                ctx->SetS32(1, (int)1065353216);
                ctx->SetU64(31, 3425892);
                ctx->SetFpuBits(20, (uint)(ctx->GetU32(1)));
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36)));
                ctx->SetS32(5, (int)1);
                // The offset 4294944552 wraps in 32-bit addition, so the address is r16 - 22744 =
                // 4826920. The word there goes as r4 to sub_00440560 and as r5 to sub_00453510.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4294944552)));
                ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                sub_00440560(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4294944552)));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                ctx->SetS32(7, (int)1);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3425920);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00453510(ctx, ram);
                // The unaligned left/right load pair reads frame bytes +0 to +7 into r2, and the
                // store pair writes them to object+36 to +43, so neither address needs 8-byte
                // alignment.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(17) + 43));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(17) + 36));
                // The second call keeps r5 = 1 and the same r4 source, but passes the caller's
                // float in f12 instead of the structure's.
                ctx->SetFpuBits(12, (uint)(ctx->GetFpuBits(21)));
                ctx->SetFpuBits(13, (uint)(ctx->GetFpuBits(20)));
                ctx->SetS32(5, (int)1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4294944552)));
                ctx->SetU64(31, 3425956);
                sub_00440560(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Raises r29 by 48 and enters sub_003446C8, which takes 96 from it, so on return r29 stays 48
    /// above its entry value.
    /// </summary>
    public static unsafe void sub_003446C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3425984, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        sub_003446C8(ctx, ram);
        return;
    }

    /// <summary>
    /// Uses the same object+12 guard as sub_00344608. When the guard passes, it calls sub_00440560
    /// with the structure's float at +36, gets a value through sub_00261C50 and sub_00453510, keeps
    /// a float at object+40, and writes object+40 / constant + object+48 to object+36 before a
    /// final sub_00440560 call with the caller's float.
    /// </summary>
    public static unsafe void sub_003446C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3425992, ctx, ram)) return;
        // The 96-byte frame holds r31 at +16, r18 at +32, r17 at +48, r16 at +64, f20 at +80 and
        // f21 at +88. Its start receives sub_00453510's output, and only the word at +4 is read.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetFpuBits(20));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88), ctx->GetFpuBits(21));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
        var condNoTarget = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetFpuBits(20, (uint)(ctx->GetFpuBits(12)));
        if (!condNoTarget)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
            var condHasFirst = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(18, 4849664);
            var condNothingToDo = false;
            if (!condHasFirst)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
                condNothingToDo = ctx->GetU64(2) == ctx->GetU64(0);
            }
            if (!condNothingToDo)
            {
                ctx->SetS32(1, (int)1065353216);
                ctx->SetU64(31, 3426088);
                ctx->SetFpuBits(21, (uint)(ctx->GetU32(1)));
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36)));
                ctx->SetS32(5, (int)1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4294944552)));
                ctx->SetFpuBits(13, ctx->GetFpuBits(21));
                sub_00440560(ctx, ram);
                // r4 = 5308416 + 4816 = 5313232 goes to sub_00261C50, whose r2 becomes r6 for
                // sub_00453510. r16 carries the word from 4826920 across that call into r5.
                ctx->SetS32(4, (int)5308416);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4294944552)));
                ctx->SetU64(31, 3426104);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 4816));
                sub_00261C50(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(7, (int)1);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3426132);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00453510(ctx, ram);
                // The word at frame +4 is stored at object+40 before sub_0027FE40 runs on the word
                // at object+52.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 52)));
                ctx->SetU64(31, 3426148);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 40), ctx->GetFpuBits(0));
                sub_0027FE40(ctx, ram);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40)));
                // If object+40 is less than f0 as left by sub_0027FE40, the call repeats with the
                // same argument and that f0 is stored at object+40; otherwise the earlier value
                // stays.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetU64(31, 3426176);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 52)));
                    sub_0027FE40(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 40), ctx->GetFpuBits(0));
                }
                // Loading the upper half and OR-ing 61167 into the low 16 bits builds a 32-bit
                // pattern, which is moved raw into f0 as the divisor.
                ctx->SetS32(1, (int)1064173568);
                ctx->SetU64(1, ctx->GetU64(1) | 61167);
                ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                ctx->SetFpuBits(12, (uint)(ctx->GetFpuBits(20)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40)));
                ctx->SetFpuBits(13, (uint)(ctx->GetFpuBits(21)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 48)));
                ctx->SetS32(5, (int)1);
                // object+36 becomes object+40 / f0 + object+48, computed with Ps2Float.Div and
                // then Ps2Float.Add.
                ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4294944552)));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                ctx->SetU64(31, 3426240);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 36), ctx->GetFpuBits(1));
                // The final call passes the caller's float in f12, the f21 pattern in f13, the
                // word from 4826920 in r4, and r5 = 1.
                sub_00440560(ctx, ram);
            }
        }
        // Restores r16, r17, r18, r31, f21 and f20 from the frame and releases the frame before
        // OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 88)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
