/*
 * These routines run against a CpuContext register file and a flat byte-addressed RAM. Register 29
 * is a stack pointer that grows down, register 31 holds the return address and register 0 reads as
 * zero. Each routine first lets CheckEntry take over, saves register 31 in a stack frame before
 * any nested call, and leaves through OnReturn or by tail-calling another routine. They cover: two
 * argument-shifting entry points into sub_00485040; a dispatcher that empties a length-prefixed
 * buffer onto the stack and calls a handler from one of two tables; a walk over an address range
 * in 64-byte lines; a one-time setup guarded by a flag word that sub_00485590 clears; and a pool
 * of 64-byte slots that sub_004855B8 claims and sub_00485660 releases.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using static Castaway.Core.CpuContext;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;
#pragma warning disable CS0162
#pragma warning disable CS0219

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Moves each argument up one register (5 into 6, 2 into 7, 3 into 8, 11 into 9, 9 into 10)
        /// and calls sub_00485040 with register 5 set to 0. The register 5 value is the only
        /// difference from sub_004851C4, which passes 1.
        /// </summary>
        public static unsafe void sub_00485184(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true it has handled the call itself, so the body is skipped;
            // every routine here starts this way.
            if (CheckEntry(4739460u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            ctx->SetU64(10, (ctx->GetU64(9) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(5) + ctx->GetU64(0)));
            Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetU64(9, (ctx->GetU64(11) + ctx->GetU64(0)));
            // The return address for the nested call; OnReturn in the callee uses it to come back
            // to the restore below.
            ctx->SetU64(31, 4739496ul);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00485040(ctx, ram);
            // The saved return address is reloaded from the frame so that OnReturn goes back to
            // this routine's caller.
            ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Adapter for callers that pass arguments in registers 6, 7 and 8. It parks them in 2, 3
        /// and 11, the registers sub_004851C4 reads them from. Traced through: the incoming
        /// registers 5 to 9 end up in 6 to 10, and register 5 becomes 1.
        /// </summary>
        public static unsafe void sub_004851B8(CpuContext* ctx, byte* ram)
        {
            if (CheckEntry(4739512u, ctx, ram)) return;
            ctx->SetU64(2, (ctx->GetU64(6) + ctx->GetU64(0)));
            ctx->SetU64(3, (ctx->GetU64(7) + ctx->GetU64(0)));
            ctx->SetU64(11, (ctx->GetU64(8) + ctx->GetU64(0)));
            // Tail call with register 31 untouched, so sub_004851C4's OnReturn returns directly to
            // this routine's caller; nothing runs after it.
            sub_004851C4(ctx, ram);
            return;
        }

        /// <summary>
        /// Same argument shift and call as sub_00485184, but register 5 is set to 1 before calling
        /// sub_00485040.
        /// </summary>
        public static unsafe void sub_004851C4(CpuContext* ctx, byte* ram)
        {
            if (CheckEntry(4739524u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            ctx->SetU64(10, (ctx->GetU64(9) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(5) + ctx->GetU64(0)));
            Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetU64(9, (ctx->GetU64(11) + ctx->GetU64(0)));
            ctx->SetU64(31, 4739560ul);
            ctx->SetS32(5, 1);
            sub_00485040(ctx, ram);
            ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Dispatcher: reads a buffer whose first byte is a length, copies it onto the stack in
        /// 16-byte blocks, and calls a handler chosen by the word at offset 8. On every path it
        /// returns 0 in register 2.
        /// </summary>
        public static unsafe void sub_004851F8(CpuContext* ctx, byte* ram)
        {
            if (CheckEntry(4739576u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -160));
            ctx->SetS32(3, 5963776);
            Write64(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetU64(17));
            Write64(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetU64(31));
            // Register 17 keeps the base of a control block. Its word 0 points at the buffer,
            // words 12/16 are the negative-id table base and count, and words 20/24 are the
            // non-negative-id table base and count.
            ctx->SetS32(17, (ctx->GetS32(3) + 2008));
            Write64(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetU64(16));
            ctx->SetS32(7, (int)(Read32(ctx, ram, (ctx->GetU32(3) + 2008u))));
            // The first byte of the buffer is its length; a zero length skips all work and returns
            // 0.
            ctx->SetZ32(2, (uint)Read8(ctx, ram, (ctx->GetU32(7))));
            ctx->SetU64(5, (ctx->GetU64(2) & (uint)255));
            bool isEmpty = (ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!isEmpty)
            {
                // Rounds the length up to whole 16-byte blocks. The signed compare with -1 always
                // picks register 2, because the length is 1..255. Example: length 20 gives 35 >> 4
                // = 2 blocks; length 16 gives 31 >> 4 = 1.
                ctx->SetS32(2, (ctx->GetS32(5) + 15));
                ctx->SetS32(3, -1);
                ctx->SetS32(4, (ctx->GetS32(5) + 30));
                {
                    ulong less = (ulong)((ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                    ctx->SetU64(3, less);
                    if (less != 0) {
                        ctx->SetU64(4, (ctx->GetU64(2)));
                    }
                }
                ctx->SetU64(6, (ctx->GetU64(7) + ctx->GetU64(0)));
                ctx->SetS32(5, (ctx->GetS32(4) >> 4));
                // The length byte is cleared before the copy, so the next call sees an empty
                // buffer and the copied first byte is already 0.
                Write8(ctx, ram, (ctx->GetU32(7)), (byte)(ctx->GetU64(0)));
                // Each nonzero length yields at least one block, so this test never skips the
                // copy.
                bool noBlocks = (ctx->GetS64(5) <= 0L);
                ctx->SetU64(4, (ctx->GetU64(5) + ctx->GetU64(0)));
                if (!noBlocks)
                {
                    ctx->SetU64(3, (ctx->GetU64(29) + ctx->GetU64(0)));
                    do
                    {
                        // Copies one 16-byte vector per pass from the buffer (register 6) to the
                        // stack frame (register 3) until the count in register 4 reaches zero.
                        ctx->SetVec(2, Read128(ctx, ram, (ctx->GetU32(6))));
                        ctx->SetS32(4, (ctx->GetS32(4) + -1));
                        ctx->SetS32(6, (ctx->GetS32(6) + 16));
                        Write128(ctx, ram, (ctx->GetU32(3)), (ctx->GetVec(2)));
                        ctx->SetS32(3, (ctx->GetS32(3) + 16));
                    } while (ctx->GetU64(4) != ctx->GetU64(0));
                }
                ctx->SetU64(31, 4739700ul);
                sub_00482950(ctx, ram);
                // The word at stack offset 8, copied from buffer offset 8, is the id that chooses
                // the table and the entry.
                ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(29) + 8u))));
                bool callHandler = false;
                // Ids with the sign bit set use the table at words 12/16; other ids use the table
                // at words 20/24.
                if ((ctx->GetS64(3) < 0L))
                {
                    ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(29) + 8u))));
                    // Builds 0x7FFFFFFF to strip the sign bit: id 0x80000003 becomes index 3.
                    ctx->SetS32(3, 2147418112);
                    ctx->SetU64(3, (ctx->GetU64(3) | (uint)65535));
                    ctx->SetS32(4, (int)(Read32(ctx, ram, (ctx->GetU32(17) + 16u))));
                    ctx->SetU64(5, (ctx->GetU64(2) & ctx->GetU64(3)));
                    // The index is compared signed against the table count at word 16; an index at
                    // or past the count skips the handler call.
                    ctx->SetU64(4, (ulong)(ctx->GetS64(5) < ctx->GetS64(4) ? 1 : 0));
                    bool outOfRange = (ctx->GetU64(4) == ctx->GetU64(0));
                    // This 12 is overwritten by the 0 at the end, so the routine's result stays 0.
                    ctx->SetS32(2, 12);
                    if (!outOfRange)
                    {
                        ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(17) + 12u))));
                        // Entries are 12 bytes long: index 3 with table base B gives entry B + 36.
                        // The product's low and high halves are also stored in LO and HI.
                        long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)product;
                        ctx->HI = (ulong)(int)(product >> 32);
                        ctx->SetS32(5, (int)product);
                        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(3)));
                        // Word 0 of the entry is the handler address; a zero handler means no
                        // call.
                        ctx->SetS32(6, (int)(Read32(ctx, ram, (ctx->GetU32(2)))));
                        if ((ctx->GetU64(6) != ctx->GetU64(0)))
                        {
                            // Word 8 of the entry becomes register 28 while the handler runs; the
                            // old register 28 is kept in 16 so it can be put back.
                            ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(2) + 8u))));
                            ctx->SetU64(16, (ctx->GetU64(28) + ctx->GetU64(0)));
                            ctx->SetU64(28, (ctx->GetU64(3) + ctx->GetU64(0)));
                            ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(17) + 12u))));
                            callHandler = true;
                        }
                    }
                }
                else
                {
                    // Non-negative ids are used directly as the index into the second table,
                    // checked against the count at word 24.
                    ctx->SetS32(5, (int)(Read32(ctx, ram, (ctx->GetU32(29) + 8u))));
                    ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(17) + 24u))));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
                    bool outOfRange = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 12);
                    if (!outOfRange)
                    {
                        ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(17) + 20u))));
                        long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)product;
                        ctx->HI = (ulong)(int)(product >> 32);
                        ctx->SetS32(5, (int)product);
                        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(3)));
                        ctx->SetS32(6, (int)(Read32(ctx, ram, (ctx->GetU32(2)))));
                        if ((ctx->GetU64(6) != ctx->GetU64(0)))
                        {
                            ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(2) + 8u))));
                            ctx->SetU64(16, (ctx->GetU64(28) + ctx->GetU64(0)));
                            ctx->SetU64(28, (ctx->GetU64(3) + ctx->GetU64(0)));
                            ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(17) + 20u))));
                            callHandler = true;
                        }
                    }
                }
                if (callHandler)
                {
                    // The handler receives the stack copy of the buffer in register 4 and entry
                    // word 4 in register 5. Register 2 is recomputed as the entry address because
                    // it was reused for the table base.
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(2)));
                    {
                        uint target = ctx->GetU32(6);
                        ctx->SetU64(31, 4739864ul);
                        ctx->SetS32(5, (int)(Read32(ctx, ram, (ctx->GetU32(2) + 4u))));
                        // The target is captured before register 5 is reloaded, and register 31 is
                        // set so the handler's return comes back here.
                        CallIndirect(target, ctx, ram);
                    }
                    ctx->SetU64(2, (ctx->GetU64(28) + ctx->GetU64(0)));
                    ctx->SetU64(28, (ctx->GetU64(16) + ctx->GetU64(0)));
                }
                // Sets bit 16 of coprocessor-0 register 12 after any non-empty buffer, whether or
                // not a handler ran.
                ctx->Cop0[12] = ((uint)(ctx->Cop0[12] | (uint)65536));
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // Restores registers 31, 17 and 16 from the frame offsets they were saved at and pops
            // the 160-byte frame.
            ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 144u)));
            ctx->SetU64(17, Read64(ctx, ram, (ctx->GetU32(29) + 128u)));
            ctx->SetU64(16, Read64(ctx, ram, (ctx->GetU32(29) + 112u)));
            ctx->SetS32(29, (ctx->GetS32(29) + 160));
            OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes a start address in register 4 and a length in register 5 and steps register 8
        /// across every 64-byte line the range touches. It runs single lines first, then groups of
        /// eight lines (512 bytes). Only registers are updated; memory is not accessed.
        /// </summary>
        public static unsafe void sub_00485340(CpuContext* ctx, byte* ram)
        {
            if (CheckEntry(4739904u, ctx, ram)) return;
            var countIsZero = false;
            // Builds the mask 0xFFFFFFC0, which rounds an address down to a 64-byte boundary.
            ctx->SetS32(25, ushort.MaxValue << 16);
            ctx->SetU64(25, ctx->GetU64(25) | 0xffc0UL);
            // A length of zero or less skips the walk entirely.
            bool noLength = (ctx->GetS64(5) <= 0L);
            ctx->SetS32(10, (ctx->GetS32(4) + ctx->GetS32(5)));
            if (!noLength)
            {
                // Line count = ((last byte & mask) - (start & mask)) / 64 + 1. Example: start 64,
                // length 200 gives last byte 263, 256 - 64 = 192, so 4 lines.
                ctx->SetU64(8, (ctx->GetU64(4) & ctx->GetU64(25)));
                ctx->SetS32(10, (ctx->GetS32(10) + -1));
                ctx->SetU64(9, (ctx->GetU64(10) & ctx->GetU64(25)));
                ctx->SetS32(10, (ctx->GetS32(9) - ctx->GetS32(8)));
                ctx->SetS32(11, (int)(ctx->GetU32(10) >> 6));
                ctx->SetS32(11, (ctx->GetS32(11) + 1));
                // Register 9 is the count of lines beyond whole groups of eight (count & 7), and
                // register 10 is the number of 512-byte groups (count >> 3); with 4 lines these
                // are 4 and 0.
                ctx->SetU64(9, (ctx->GetU64(11) & (uint)7));
                bool noRemainder = (ctx->GetU64(9) == ctx->GetU64(0));
                ctx->SetS32(10, (int)(ctx->GetU32(11) >> 3));
                if (!noRemainder)
                {
                    bool more;
                    // Runs the leftover count of 64-byte steps; in the example register 8 moves
                    // from 64 to 320.
                    do
                    {
                        ctx->SetS32(9, (ctx->GetS32(9) + -1));
                        more = (ctx->GetS64(9) > 0L);
                        ctx->SetS32(8, (ctx->GetS32(8) + 64));
                    } while (more);
                }
                // With zero groups the loop below still decrements register 10 to -1 once, then
                // breaks before any 512-byte step.
                countIsZero = (ctx->GetU64(10) == ctx->GetU64(0));
                bool moreBlocks;
                do
                {
                    ctx->SetS32(10, (ctx->GetS32(10) + -1));
                    if (countIsZero)
                    {
                        countIsZero = false;
                        break;
                    }
                    moreBlocks = (ctx->GetS64(10) > 0L);
                    ctx->SetS32(8, (ctx->GetS32(8) + 512));
                } while (moreBlocks);
            }
            OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// One-time setup guarded by the flag word at 4849664 + 21468, with calls to sub_004894F0
        /// and sub_00489540 bracketing the flag check. On the first run it builds a block and makes
        /// four registration calls. It then calls sub_00482970 and, if that returns 0, starts
        /// sub_00485178 and polls sub_00484C98 before tail-calling sub_00482960.
        /// </summary>
        public static unsafe void sub_004853F0(CpuContext* ctx, byte* ram)
        {
            if (CheckEntry(4740080u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -64));
            Write64(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU64(31));
            Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(18));
            Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(17));
            ctx->SetU64(31, 4740104ul);
            Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(16));
            sub_004894F0(ctx, ram);
            ctx->SetS32(3, 4849664);
            // A nonzero flag means setup already ran; clearing it is done by sub_00485590.
            ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(3) + 21468u))));
            bool notInitialised = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(17, 1);
            if (!notInitialised)
            {
                // Restores the frame and tail-calls sub_00489540, so that call returns straight to
                // this routine's caller.
                ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
                ctx->SetU64(18, Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
                ctx->SetU64(17, Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
                ctx->SetU64(16, Read64(ctx, ram, (ctx->GetU32(29))));
                ctx->SetS32(29, (ctx->GetS32(29) + 64));
                sub_00489540(ctx, ram);
                return;
            }
            ctx->SetU64(31, 4740152ul);
            // The flag is set to 1 (register 17) before setup, so a later call takes the early
            // exit.
            Write32(ctx, ram, (ctx->GetU32(3) + 21468u), (ctx->GetU32(17)));
            sub_00489540(ctx, ram);
            ctx->SetU64(31, 4740160ul);
            sub_00484CC0(ctx, ram);
            ctx->SetU64(31, 4740168ul);
            sub_004894F0(ctx, ram);
            ctx->SetS32(3, 5963776);
            ctx->SetS32(8, 5963776);
            ctx->SetS32(18, (ctx->GetS32(3) + 2560));
            ctx->SetS32(6, 5963776);
            ctx->SetS32(7, 5963776);
            ctx->SetS32(16, (ctx->GetS32(8) + 8704));
            ctx->SetS32(3, 32);
            ctx->SetS32(2, 536870912);
            ctx->SetS32(6, (ctx->GetS32(6) + 4608));
            ctx->SetS32(7, (ctx->GetS32(7) + 6656));
            ctx->SetU64(6, (ctx->GetU64(6) | ctx->GetU64(2)));
            ctx->SetU64(7, (ctx->GetU64(7) | ctx->GetU64(2)));
            Write32(ctx, ram, (ctx->GetU32(16) + 32u), (ctx->GetU32(3)));
            ctx->SetU64(2, (ctx->GetU64(18) | ctx->GetU64(2)));
            Write32(ctx, ram, (ctx->GetU32(8) + 8704u), (ctx->GetU32(17)));
            ctx->SetS32(5, 4718592);
            Write32(ctx, ram, (ctx->GetU32(16) + 20u), (ctx->GetU32(6)));
            ctx->SetS32(4, int.MinValue);
            Write32(ctx, ram, (ctx->GetU32(16) + 4u), (ctx->GetU32(2)));
            ctx->SetS32(5, (ctx->GetS32(5) + 22256));
            Write32(ctx, ram, (ctx->GetU32(16) + 28u), (ctx->GetU32(7)));
            ctx->SetU64(4, (ctx->GetU64(4) | (uint)8));
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            Write32(ctx, ram, (ctx->GetU32(16) + 8u), (ctx->GetU32(3)));
            Write32(ctx, ram, (ctx->GetU32(16) + 12u), (ctx->GetU32(0)));
            Write32(ctx, ram, (ctx->GetU32(16) + 16u), (ctx->GetU32(0)));
            Write32(ctx, ram, (ctx->GetU32(16) + 24u), (ctx->GetU32(3)));
            ctx->SetU64(31, 4740284ul);
            Write32(ctx, ram, (ctx->GetU32(16) + 36u), (ctx->GetU32(0)));
            // Four calls share the same pattern: register 4 is 0x80000000 ORed with 8, 9, 10 and
            // 12 in turn, register 5 is 4718592 plus a different offset, and register 6 is always
            // the block at register 16.
            sub_00484F78(ctx, ram);
            ctx->SetS32(5, 4718592);
            ctx->SetS32(4, int.MinValue);
            ctx->SetS32(5, (ctx->GetS32(5) + 22888));
            ctx->SetU64(4, (ctx->GetU64(4) | (uint)9));
            ctx->SetU64(31, 4740308ul);
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00484F78(ctx, ram);
            ctx->SetS32(5, 4718592);
            ctx->SetS32(4, int.MinValue);
            ctx->SetS32(5, (ctx->GetS32(5) + 23432));
            ctx->SetU64(4, (ctx->GetU64(4) | (uint)10));
            ctx->SetU64(31, 4740332ul);
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00484F78(ctx, ram);
            ctx->SetS32(5, 4718592);
            ctx->SetS32(4, int.MinValue);
            ctx->SetS32(5, (ctx->GetS32(5) + 22528));
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 4740356ul);
            ctx->SetU64(4, (ctx->GetU64(4) | (uint)12));
            sub_00484F78(ctx, ram);
            ctx->SetU64(31, 4740364ul);
            sub_00489540(ctx, ram);
            ctx->SetS32(4, int.MinValue);
            ctx->SetU64(31, 4740376ul);
            ctx->SetU64(4, (ctx->GetU64(4) | (uint)2));
            // Calls sub_00482970 with 0x80000002 in register 4; a nonzero result in register 2
            // skips the rest and is passed back to the caller.
            sub_00482970(ctx, ram);
            bool failed = (ctx->GetU64(2) != ctx->GetU64(0));
            // Register 31 is reloaded here and after every poll, so both the plain return and the
            // tail call below go back to this routine's caller.
            ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
            if (!failed)
            {
                // Stores 1 at offset 76 past the base+2560 address kept in register 18. It then
                // calls sub_00485178 with 0x80000002, that address, 16 and three zero arguments.
                ctx->SetS32(5, (ctx->GetS32(18) + 64));
                ctx->SetS32(4, int.MinValue);
                Write32(ctx, ram, (ctx->GetU32(5) + 12u), (ctx->GetU32(17)));
                ctx->SetU64(4, (ctx->GetU64(4) | (uint)2));
                ctx->SetS32(6, 16);
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 4740420ul);
                ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00485178(ctx, ram);
                bool pending;
                // Calls sub_00484C98 with 0 until it returns nonzero; a callee that never does so
                // would keep this loop spinning.
                do
                {
                    ctx->SetU64(31, 4740432ul);
                    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_00484C98(ctx, ram);
                    pending = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
                } while (pending);
                ctx->SetS32(4, int.MinValue);
                ctx->SetU64(18, Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
                ctx->SetS32(5, 1);
                ctx->SetU64(17, Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
                ctx->SetU64(4, (ctx->GetU64(4) | (uint)2));
                ctx->SetU64(16, Read64(ctx, ram, (ctx->GetU32(29))));
                ctx->SetS32(29, (ctx->GetS32(29) + 64));
                // Tail call with 0x80000002 and 1 after the frame is popped, so its return goes to
                // this routine's caller.
                sub_00482960(ctx, ram);
                return;
            }
            ctx->SetU64(18, Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetU64(17, Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetU64(16, Read64(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(29, (ctx->GetS32(29) + 64));
            OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls sub_00484F40 and then clears the flag that sub_004853F0 checks, so the next call
        /// to that routine repeats its full setup.
        /// </summary>
        public static unsafe void sub_00485590(CpuContext* ctx, byte* ram)
        {
            if (CheckEntry(4740496u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 4740512ul);
            sub_00484F40(ctx, ram);
            ctx->SetS32(2, 4849664);
            ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29))));
            Write32(ctx, ram, (ctx->GetU32(2) + 21468u), (ctx->GetU32(0)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Claims the first free 64-byte slot of a pool whose descriptor is in register 4.
        /// Descriptor word 0 is a running id counter, word 4 is the slot array and word 8 is the
        /// slot count. Returns the slot address in register 2, or 0 when every slot is busy. The
        /// scan runs between calls to sub_004894F0 and sub_00489540.
        /// </summary>
        public static unsafe void sub_004855B8(CpuContext* ctx, byte* ram)
        {
            if (CheckEntry(4740536u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -48));
            Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(17));
            Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(16));
            Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31));
            ctx->SetU64(31, 4740560ul);
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            sub_004894F0(ctx, ram);
            ctx->SetS32(4, (int)(Read32(ctx, ram, (ctx->GetU32(17) + 8u))));
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            // A slot count of zero or less skips the scan and returns 0.
            bool noSlots = (ctx->GetS64(4) <= 0L);
            ctx->SetS32(16, (int)(Read32(ctx, ram, (ctx->GetU32(17) + 4u))));
            bool found = false;
            if (!noSlots)
            {
                ctx->SetS32(5, 1);
                bool more;
                do
                {
                    ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(16) + 16u))));
                    ctx->SetU64(2, (ctx->GetU64(2) & (uint)1));
                    // Bit 0 of slot word 16 marks a busy slot. Register 3 counts the busy slots
                    // passed, which is the index of the first free one.
                    if ((ctx->GetU64(2) != ctx->GetU64(0)))
                    {
                        ctx->SetS32(3, (ctx->GetS32(3) + 1));
                    }
                    else
                    {
                        // Slot word 16 becomes (index << 16) | 5; this sets the busy bit and bit
                        // 2, so slot 3 gets 0x00030005.
                        ctx->SetS32(2, (int)((uint)(ctx->GetU64(3))) << (16 & 0x1F));
                        ctx->SetU64(2, (ctx->GetU64(2) | (uint)5));
                        Write32(ctx, ram, (ctx->GetU32(16) + 16u), (ctx->GetU32(2)));
                        ctx->SetS32(2, (int)(Read32(ctx, ram, (ctx->GetU32(17)))));
                        ctx->SetS32(3, (ctx->GetS32(2) + 1));
                        // The counter is incremented and the new value is the slot's id, except
                        // when the new value is 1. Then the id is 1 and the counter is stored as
                        // 2. Example: counter 0 gives id 1 and stores 2; counter 5 gives id 6 and
                        // stores 6.
                        bool wrapped = (ctx->GetU64(3) == ctx->GetU64(5));
                        Write32(ctx, ram, (ctx->GetU32(17)), (ctx->GetU32(3)));
                        if (wrapped)
                        {
                            ctx->SetS32(2, (ctx->GetS32(2) + 2));
                            ctx->SetS32(3, 1);
                            Write32(ctx, ram, (ctx->GetU32(17)), (ctx->GetU32(2)));
                        }
                        // Word 20 of the slot is set to the slot's own address and word 24 to its
                        // id.
                        Write32(ctx, ram, (ctx->GetU32(16) + 20u), (ctx->GetU32(16)));
                        ctx->SetU64(31, 4740652ul);
                        Write32(ctx, ram, (ctx->GetU32(16) + 24u), (ctx->GetU32(3)));
                        sub_00489540(ctx, ram);
                        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
                        found = true;
                        break;
                    }
                    // Signed test of the busy count against the slot count; each busy slot
                    // advances the pointer by 64 bytes.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1 : 0));
                    more = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(16, (ctx->GetS32(16) + 64));
                } while (more);
            }
            if (!found)
            {
                // Nothing free: sub_00489540 is still called so the pair stays matched, and 0 is
                // returned.
                ctx->SetU64(31, 4740680ul);
                sub_00489540(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            ctx->SetU64(31, Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetU64(17, Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetU64(16, Read64(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(29, (ctx->GetS32(29) + 48));
            OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Releases a slot claimed by sub_004855B8: clears bit 0 (busy) of word 16 with the mask
        /// 0xFFFFFFFE and zeroes the id in word 24. The index bits and bit 2 are kept, and no other
        /// routine is called.
        /// </summary>
        public static unsafe void sub_00485660(CpuContext* ctx, byte* ram)
        {
            if (CheckEntry(4740704u, ctx, ram)) return;
            ctx->SetS32(3, (int)(Read32(ctx, ram, (ctx->GetU32(4) + 16u))));
            ctx->SetS32(2, ushort.MaxValue << 16);
            ctx->SetU64(2, (ctx->GetU64(2) | (uint)65534));
            Write32(ctx, ram, (ctx->GetU32(4) + 24u), (ctx->GetU32(0)));
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
            Write32(ctx, ram, (ctx->GetU32(4) + 16u), (ctx->GetU32(3)));
            OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
