/*
 * Implements four routines over an emulated CPU register file (ctx) and guest RAM, using
 * MIPS-style registers: 29 as stack pointer, 31 as return address, 4–11 as arguments, 2 as result,
 * and 16–23 and 30 saved and restored by each frame that uses them. sub_0035C5D8 checks the word
 * at 0x4A0000 − 15384 against sub_004825B0's result and polls sub_0035C8F8 without blocking. It
 * then retries sub_00485A38 with busy-wait delays until it succeeds, copies a NUL-terminated
 * string of at most 256 bytes into a 300-byte block at 0x530000 − 27136, and hands that block to
 * sub_00485340 and sub_00485C18; on success it copies 36 bytes back to the caller. sub_0035C8D8 is
 * that call with a zero third argument, while sub_0035C8F8 and sub_0035C998 either poll once or
 * loop on sub_004832E0(4000) until their check clears. Every routine first lets
 * RuntimeDispatcher.CheckEntry claim the call and ends by passing register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /* Game function at 0035c5d8 */
    public static unsafe void sub_0035C5D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so none of the frame setup
        // below runs.
        if (RuntimeDispatcher.CheckEntry(0x35C5D8u, ctx, ram)) return; // Game code entry: sub_0035C5D8
        // Opens a 192-byte frame: offsets 32–176 hold the ten saved registers, offset 16 keeps the
        // third argument, and offset 0 is the outgoing stack argument for sub_00485C18.
        ctx->SetS32(29, (int)ctx->GetS32(29) + (int)-192);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(18));
        // Register 19 keeps the caller's destination pointer (argument 4), the target of the
        // 36-byte copy on success.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(22));
        // Register 18 keeps the source string pointer (argument 5) for the copy loop further down.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(31));
        // 4849664 is 0x4A0000; adding 4294951912 wraps in 32 bits, so the word read below sits at
        // 0x4A0000 − 15384.
        ctx->SetS32(22, (int)4849664u);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(16));
        // Each value put in register 31 before a call is the return target that the callee saves
        // and later passes to OnReturn.
        ctx->SetU64(31, 3524120ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(6));
        sub_0035C300(ctx, ram);
        // sub_004825B0 is called with the word at 0x4A0000 − 15384 as its argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294951912u));
        ctx->SetU64(31, 3524132ul);
        sub_004825B0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294951912u));
        // The word is read again after the call and compared with the call's result; only a match
        // continues, otherwise the routine returns 0.
        bool branch_1 = !(ctx->GetU64(3) == ctx->GetU64(2));
        // Clears the result first so the mismatch path returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch_1)
        {
            ctx->SetS32(3, (int)4849664u);
            ctx->SetS32(2, 1);
            // Writes 1 to the word at 0x4A0000 − 15396 before polling.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294951900u, ctx->GetU32(2));
            ctx->SetU64(31, 3524164ul);
            // Argument 1 makes sub_0035C8F8 poll once instead of waiting; it returns 0 only when
            // its flag word is zero and sub_00485E18 also reports 0.
            ctx->SetS32(4, 1);
            sub_0035C8F8(ctx, ram);
            // A nonzero poll result skips all the work and falls into the release path, which
            // calls sub_00482580 and returns 0.
            bool branch_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            bool branch_10 = false;
            if (!branch_2)
            {
                ctx->SetU64(31, 3524180ul);
                ctx->SetS32(17, (int)4849664u);
                sub_004853F0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294951948u));
                // A negative word at 0x4A0000 − 15348 triggers the retry loop below, which clears
                // that word to 0 once it finishes.
                bool branch_3 = ctx->GetS64(2) >= 0;
                // Registers 23, 21 and 30 all hold 0x530000 and register 20 holds 0x4A0000; these
                // bases survive the calls because they are saved registers.
                ctx->SetS32(23, (int)5439488u);
                ctx->SetS32(20, (int)4849664u);
                ctx->SetS32(21, (int)5439488u);
                ctx->SetS32(30, (int)5439488u);
                if (!branch_3)
                {
                    while (true)
                    {
                        // The object at 0x530000 − 26752 is passed to sub_00485A38 on every
                        // attempt and later to sub_00485C18.
                        ctx->SetS32(16, (int)ctx->GetS32(23) + (int)-26752);
                        while (true)
                        {
                            ctx->SetS32(5, int.MinValue);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            // The second argument becomes 0x80000000 | 1431, the sign bit from
                            // int.MinValue combined with 1431.
                            ctx->SetU64(5, ctx->GetU64(5) | 1431ul);
                            ctx->SetU64(31, 3524268ul);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00485A38(ctx, ram);
                            // A non-negative result ends the inner retry and loads the word at
                            // offset 36 of the object for the check below.
                            if (ctx->GetS64(2) >= 0)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294951888u));
                            // The word at 0x4A0000 − 15408 gates every call to sub_00484B68 in
                            // this file; it runs only when that word is positive.
                            bool branch_4 = ctx->GetS64(2) <= 0;
                            ctx->SetS32(2, (int)1048576u);
                            if (!branch_4)
                            {
                                ctx->SetS32(4, (int)5111808u);
                                ctx->SetU64(31, 3524300ul);
                                ctx->SetS32(4, (int)ctx->GetS32(4) + (int)-13176);
                                sub_00484B68(ctx, ram);
                                ctx->SetS32(2, (int)1048576u);
                            }
                            // Busy-wait: counts register 2 down from 0x100000 until it equals −1,
                            // about a million iterations, before retrying.
                            ctx->SetS32(3, -1);
                            do
                            {
                                ctx->SetS32(2, (int)ctx->GetS32(2) + (int)-1);
                            } while (!(ctx->GetU64(2) == ctx->GetU64(3)));
                            ctx->SetS32(16, (int)ctx->GetS32(23) + (int)-26752);
                        }
                        // A nonzero word at offset 36 ends the whole retry; zero waits the same
                        // delay and restarts from the sub_00485A38 call.
                        bool branch_5 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)1048576u);
                        if (!branch_5) break;
                        ctx->SetS32(3, -1);
                        do
                        {
                            ctx->SetS32(2, (int)ctx->GetS32(2) + (int)-1);
                        } while (!(ctx->GetU64(2) == ctx->GetU64(3)));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4294951948u, ctx->GetU32(0));
                }
                // The first source byte is always written to offset 36 of the block at 0x530000 −
                // 27136, even when it is the terminator.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(4, (int)ctx->GetS32(21) + (int)-27136);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // Shifting the byte left by 24 tests only its low 8 bits for zero.
                ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 24));
                bool branch_6 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 36u, (byte)ctx->GetU32(3));
                // When the first byte is zero, register 5 stays 0 and the copy loop is skipped.
                if (!branch_6)
                {
                    ctx->SetS32(6, (int)ctx->GetS32(4) + (int)36);
                    ctx->SetS32(5, (int)ctx->GetS32(5) + (int)1);
                    while (true)
                    {
                        // Bounds the copy to indexes below 256, so at most bytes 0–255 land at
                        // offsets 36–291.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 256 ? 1 : 0));
                        bool branch_7 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)ctx->GetS32(18) + (int)ctx->GetS32(5));
                        if (branch_7) break;
                        ctx->SetS32(4, (int)ctx->GetS32(5) + (int)ctx->GetS32(6));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 24));
                        // Stops after copying the terminator, leaving register 5 at the
                        // terminator's index.
                        if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                        ctx->SetS32(5, (int)ctx->GetS32(5) + (int)1);
                    }
                }
                ctx->SetS32(2, 256);
                // Register 5 reaches 256 only when the source had no terminator within its first
                // 256 bytes.
                bool branch_8 = !(ctx->GetU64(5) == ctx->GetU64(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294951888u));
                if (!branch_8)
                {
                    ctx->SetS32(2, (int)ctx->GetS32(21) + (int)-27136);
                    // In that case offset 291 (36 + 255) is overwritten with 0, so the stored
                    // string stays terminated.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 291u, (byte)ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294951888u));
                }
                bool branch_9 = ctx->GetS64(2) <= 0;
                ctx->SetS32(4, (int)5111808u);
                if (!branch_9)
                {
                    ctx->SetS32(5, (int)5439488u);
                    ctx->SetS32(4, (int)ctx->GetS32(4) + (int)-13144);
                    ctx->SetU64(31, 3524492ul);
                    // 0x530000 − 27100 equals block + 36, so the copied string is the second
                    // argument here.
                    ctx->SetS32(5, (int)ctx->GetS32(5) + (int)-27100);
                    sub_00484B68(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetS32(16, (int)ctx->GetS32(21) + (int)-27136);
                ctx->SetS32(5, (int)300u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // The caller's third argument goes to offset 296 and the block's own address to
                // offset 292, filling the tail of the 300 bytes.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 296u, ctx->GetU32(2));
                ctx->SetU64(31, 3524520ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 292u, ctx->GetU32(16));
                // sub_00485340 receives the block address and its size, 300.
                sub_00485340(ctx, ram);
                ctx->SetS32(4, (int)ctx->GetS32(23) + (int)-26752);
                // Stores 0 into the outgoing stack argument slot at offset 0 before the call.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                // Arguments beyond the object pointer: zeros in 5, 6 and 11, the block in 7, size
                // 300 in 8, the address 0x530000 − 26816 in 9 and 4 in 10.
                ctx->SetS32(8, (int)300u);
                ctx->SetS32(9, (int)ctx->GetS32(30) + (int)-26816);
                ctx->SetS32(10, 4);
                ctx->SetU64(31, 3524560ul);
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00485C18(ctx, ram);
                // A negative result from sub_00485C18 takes the release path and returns 0.
                branch_10 = ctx->GetS64(2) >= 0;
                ctx->SetS32(2, (int)536870912u);
            }
            if (!branch_10)
            {
                // Both exit paths pass sub_00482580 the same word that sub_004825B0 received
                // earlier.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294951912u));
                ctx->SetU64(31, 3524580ul);
                sub_00482580(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // Register 2 becomes the block address with bit 29 (0x20000000) set, and the 36
                // bytes are read through that address.
                ctx->SetU64(2, ctx->GetU64(16) | ctx->GetU64(2));
                // Left/right load and store pairs move four doublewords and one word, 36 bytes in
                // all, with no alignment needed at source or destination.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 16u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 31u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 24u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(19) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(19));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 15u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(19) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 31u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 24u);
                Ps2Memory.LoadWordLeft(ctx, ram, 3, ctx->GetU32(2) + 35u);
                Ps2Memory.LoadWordRight(ctx, ram, 3, ctx->GetU32(2) + 32u);
                Ps2Memory.StoreWordLeft(ctx, ram, 3, ctx->GetU32(19) + 35u);
                Ps2Memory.StoreWordRight(ctx, ram, 3, ctx->GetU32(19) + 32u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294951888u));
                // Up to three gated sub_00484B68 calls follow, passing destination + 8, the word
                // at destination + 4 and the word at destination; each one re-reads the gate word.
                bool branch_11 = ctx->GetS64(3) <= 0;
                ctx->SetS32(4, (int)5111808u);
                if (!branch_11)
                {
                    ctx->SetS32(5, (int)ctx->GetS32(19) + (int)8);
                    ctx->SetU64(31, 3524696ul);
                    ctx->SetS32(4, (int)ctx->GetS32(4) + (int)-13120);
                    sub_00484B68(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294951888u));
                    bool branch_12 = ctx->GetS64(2) <= 0;
                    ctx->SetS32(4, (int)5111808u);
                    if (!branch_12)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                        ctx->SetU64(31, 3524720ul);
                        ctx->SetS32(4, (int)ctx->GetS32(4) + (int)-13104);
                        sub_00484B68(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294951888u));
                        bool branch_13 = ctx->GetS64(2) <= 0;
                        ctx->SetS32(4, (int)5111808u);
                        if (!branch_13)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                            ctx->SetU64(31, 3524744ul);
                            ctx->SetS32(4, (int)ctx->GetS32(4) + (int)-13088);
                            sub_00484B68(ctx, ram);
                        }
                    }
                }
                ctx->SetS32(3, (int)536870912u);
                ctx->SetS32(2, (int)ctx->GetS32(30) + (int)-26816);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294951912u));
                ctx->SetU64(31, 3524768ul);
                // Loads the word at 0x530000 − 26816 through the bit-29 address into register 16,
                // which survives sub_00482580 and becomes the routine's result.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_00482580(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }
        // Restores every saved register from the same offsets before releasing the 192-byte frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, (int)ctx->GetS32(29) + (int)192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return; // JR taken
    }

    /* Game function at 0035c8d8 */
    public static unsafe void sub_0035C8D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x35C8D8u, ctx, ram)) return; // Game code entry: sub_0035C8D8
        ctx->SetS32(29, (int)ctx->GetS32(29) + (int)-16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3524840ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // Forwards arguments 4 and 5 unchanged with argument 6 cleared, so the word stored at
        // offset 296 of the block is 0; register 2 passes through as this routine's result.
        sub_0035C5D8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + (int)16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return; // JR taken
    }

    /* Game function at 0035c8f8 */
    public static unsafe void sub_0035C8F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x35C8F8u, ctx, ram)) return; // Game code entry: sub_0035C8F8
        ctx->SetS32(29, (int)ctx->GetS32(29) + (int)-48);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        // A zero argument selects the blocking wait; any nonzero argument selects a single poll.
        bool branch_1 = !(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        if (!branch_1)
        {
            ctx->SetS32(2, (int)4849664u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294951888u));
            bool branch_2 = ctx->GetS64(3) <= 0;
            ctx->SetS32(4, (int)5111808u);
            if (!branch_2)
            {
                ctx->SetU64(31, 3524900ul);
                ctx->SetS32(4, (int)ctx->GetS32(4) + (int)-13000);
                // Runs only when the gate word at 0x4A0000 − 15408 is positive.
                sub_00484B68(ctx, ram);
            }
            ctx->SetS32(17, (int)4849664u);
            ctx->SetS32(16, (int)4849664u);
            while (true)
            {
                // Each pass re-reads the word at 0x4A0000 − 15372; while it is nonzero,
                // sub_00485E18 is skipped and the loop goes straight to waiting.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294951924u));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 3524940ul);
                    ctx->SetS32(4, (int)ctx->GetS32(16) + (int)-10864);
                    sub_00485E18(ctx, ram);
                    bool branch_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    // Leaves the loop only when the word is zero and sub_00485E18 on 0x4A0000 −
                    // 10864 returns 0, so the blocking path always returns 0.
                    if (!branch_3) break;
                }
                ctx->SetU64(31, 3524920ul);
                ctx->SetS32(4, (int)4000u);
                // sub_004832E0(4000) runs between attempts; the loop has no retry limit.
                sub_004832E0(ctx, ram);
            }
        }
        else
        {
            ctx->SetS32(2, (int)4849664u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294951924u));
            bool branch_4 = !(ctx->GetU64(3) == ctx->GetU64(0));
            // Preloads 1, so a nonzero flag word returns 1 without calling sub_00485E18.
            ctx->SetS32(2, 1);
            if (!branch_4)
            {
                ctx->SetS32(4, (int)4849664u);
                ctx->SetU64(31, 3524984ul);
                ctx->SetS32(4, (int)ctx->GetS32(4) + (int)-10864);
                sub_00485E18(ctx, ram);
                bool branch_5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (!branch_5)
                {
                    // Returns 0 only when the flag word is zero and sub_00485E18 reports 0; a
                    // nonzero report keeps the result at 1.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + (int)48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return; // JR taken
    }

    /* Game function at 0035c998 */
    public static unsafe void sub_0035C998(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x35C998u, ctx, ram)) return; // Game code entry: sub_0035C998
        ctx->SetS32(29, (int)ctx->GetS32(29) + (int)-32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // As in sub_0035C8F8, a zero argument waits and a nonzero argument checks once.
        bool branch_1 = !(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        if (!branch_1)
        {
            ctx->SetS32(2, (int)4849664u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294951888u));
            bool branch_2 = ctx->GetS64(3) <= 0;
            ctx->SetS32(4, (int)5111808u);
            if (!branch_2)
            {
                ctx->SetU64(31, 3525056ul);
                ctx->SetS32(4, (int)ctx->GetS32(4) + (int)-12984);
                sub_00484B68(ctx, ram);
            }
            ctx->SetS32(16, (int)4849664u);
            while (true)
            {
                ctx->SetU64(31, 3525080ul);
                ctx->SetS32(4, (int)ctx->GetS32(16) + (int)-8384);
                sub_00485E18(ctx, ram);
                bool branch_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                // The blocking loop retries sub_00485E18 on 0x4A0000 − 8384 with
                // sub_004832E0(4000) between attempts until it returns 0, then returns 0.
                if (!branch_3) break;
                ctx->SetU64(31, 3525072ul);
                ctx->SetS32(4, (int)4000u);
                sub_004832E0(ctx, ram);
            }
        }
        else
        {
            ctx->SetS32(4, (int)4849664u);
            ctx->SetU64(31, 3525108ul);
            ctx->SetS32(4, (int)ctx->GetS32(4) + (int)-8384);
            // The single check returns whatever sub_00485E18 left in register 2, without mapping
            // it to 0 or 1.
            sub_00485E18(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + (int)32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return; // JR taken
    }
}
