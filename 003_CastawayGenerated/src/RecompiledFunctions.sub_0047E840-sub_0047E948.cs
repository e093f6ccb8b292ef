/*
 * Two routines work on a CpuContext register file and the ram byte array. They take arguments in
 * registers 4 to 7, return results in register 2, use register 29 as the stack pointer and hand
 * register 31 to RuntimeDispatcher.OnReturn. sub_0047E840 copies bytes into a 128-byte staging
 * area whose write pointer and fill count live in two words of ram, passing each full area to
 * sub_00482B28; with register 7 equal to 1 it passes on whatever is pending instead. sub_0047E948
 * scans a zero-terminated byte string, looks some bytes up in a 35-entry jump table and then calls
 * sub_0047EA18 or sub_0047FD18 with the string.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 4 is passed through to sub_00482B28, register 5 is the source address, register
        /// 6 the byte count and register 7 the mode; every path restores the frame before OnReturn.
        /// </summary>
        public static unsafe void sub_0047E840(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the body is skipped before any register or stack
            // change.
            if (RuntimeDispatcher.CheckEntry(0x0047E840, ctx, ram)) return;
            // Reserves a 128-byte frame: offsets 16 to 112 hold registers 16 to 22 and offset 0
            // holds register 31, all reloaded at the end.
            ctx->SetS32(29, (ctx->GetS32(29) + -128));
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
            // Register 0 reads as zero, so these additions are copies: the count goes to 19, the
            // pass-through argument to 20 and the source to 22.
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
            bool countNotOne = (ctx->GetU64(7) != ctx->GetU64(2));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Mode 1 calls sub_00482B28 with register 6 set to the stored fill count and register
            // 5 set to the staging base (5963776 - 1616), while register 4 still holds the
            // caller's value.
            if (!countNotOne)
            {
                ctx->SetS32(16, 4849664);
                ctx->SetS32(17, 5963776);
                ctx->SetS32(17, (ctx->GetS32(17) + -1616));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20544));
                // Register 31 is set to a fixed value before each call, as a link register would
                // be; the caller's return address is already saved at offset 0.
                ctx->SetU64(31, 4712592);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00482B28(ctx, ram);
                ctx->SetS32(3, 4849664);
                // The count word at offset 20544 is zeroed and the pointer word at offset 20548 is
                // rewound to the base; registers 16 and 3 both hold 4849664, so both words are in
                // one block.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20544), (uint)(ctx->GetU32(0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 20548), (uint)(ctx->GetU32(17)));
            }
            else
            {
                // Register 16 counts the bytes copied from 0; a zero count skips the loop and
                // returns 0.
                bool countZero = (ctx->GetU64(19) == ctx->GetU64(0));
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                bool flushFailed = false;
                if (!countZero)
                {
                    ctx->SetS32(2, 5963776);
                    ctx->SetS32(17, 4849664);
                    // Register 21 keeps the staging base so the pointer can be rewound after each
                    // flush; register 3 addresses the next source byte.
                    ctx->SetS32(21, (ctx->GetS32(2) + -1616));
                    ctx->SetS32(18, 4849664);
                    ctx->SetS32(3, (ctx->GetS32(22) + ctx->GetS32(16)));
                    bool moreBytes;
                    do
                    {
                        // Each pass stores one byte at the stored pointer, then reloads the
                        // pointer and the count and writes both back incremented, so ram stays
                        // current whenever the loop exits.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20548));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(4)), (byte)(ctx->GetU32(2)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20544));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20548));
                        ctx->SetS32(6, (ctx->GetS32(2) + 1));
                        ctx->SetS32(3, (ctx->GetS32(3) + 1));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 20544), (uint)(ctx->GetU32(6)));
                        // Signed test on the new count: 1 to 127 keeps filling, while 128 triggers
                        // a flush.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 128L ? 1 : 0));
                        bool bufferHasRoom = (ctx->GetU64(2) != ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20548), (uint)(ctx->GetU32(3)));
                        if (!bufferHasRoom)
                        {
                            // The flush passes register 4 = the pass-through argument, register 5
                            // = the base and register 6 = 128, which is still in register 6 from
                            // the increment.
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, 4712704);
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            sub_00482B28(ctx, ram);
                            // The pointer and count are reset before the result is tested, so the
                            // area is empty even when the flush returns 0.
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20548), (uint)(ctx->GetU32(21)));
                            bool flushReturnedZero = (ctx->GetU64(2) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 20544), (uint)(ctx->GetU32(0)));
                            // A zero from the flush ends the routine with 0 in register 2 and
                            // drops the number of bytes copied so far.
                            if (flushReturnedZero)
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                flushFailed = true;
                                break;
                            }
                        }
                        // The unsigned test against register 19 stops after exactly count bytes.
                        // For example, 300 bytes flush after byte 128 and byte 256, leave 44
                        // pending and return 300.
                        ctx->SetS32(16, (ctx->GetS32(16) + 1));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(19) ? 1 : 0));
                        moreBytes = (ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetS32(3, (ctx->GetS32(22) + ctx->GetS32(16)));
                    } while (moreBytes);
                }
                if (!flushFailed)
                {
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                }
            }
            // Both modes restore registers 16 to 22 and 31 here and release the frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 128));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Register 4 is an object whose word at offset 84 is passed on, register 5 is the string
        /// (kept in register 8), and register 6 is passed on in register 7.
        /// </summary>
        public static unsafe void sub_0047E948(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0047E948, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -16));
            ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), (ulong)(ctx->GetU64(31)));
            ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            // An empty string, whose first byte is 0, goes straight to the final call.
            ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(8))));
            bool emptyString = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 6 is the scan cursor; register 8 keeps the start, which both onward calls
            // receive.
            ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
            if (!emptyString)
            {
                ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6))));
                while (true)
                {
                    ctx->SetS32(2, 37);
                    // Bytes other than 37 are stepped over one at a time.
                    if (ctx->GetU64(3) != ctx->GetU64(2))
                    {
                        ctx->SetS32(6, (ctx->GetS32(6) + 1));
                    }
                    else
                    {
                        // If the byte after a 37 is 0, the cursor rests on the terminator and the
                        // check at the loop bottom ends the scan.
                        ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(6) + 1))));
                        bool atEnd = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(6, (ctx->GetS32(6) + 1));
                        if (!atEnd)
                        {
                            // Advances while the current byte is below 65 (signed, so bytes 128 to
                            // 255 also qualify) and the next byte is nonzero.
                            while (true)
                            {
                                ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6))));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 65L ? 1 : 0));
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 1)));
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(6, (ctx->GetS32(6) + 1));
                            }
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                            // Subtracting 69 and sign-extending the low 8 bits gives the index,
                            // and the unsigned test passes only bytes 69 to 103. For example, byte
                            // 100 gives index 31, read from (5308416 - 27296) + 31 * 4.
                            ctx->SetS32(2, (ctx->GetS32(2) + -69));
                            ctx->SetS32(2, ((int)ctx->GetU32(2) << 24));
                            ctx->SetS32(4, (ctx->GetS32(2) >> 24));
                            ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 35UL ? 1 : 0));
                            bool outOfRange = (ctx->GetU64(3) == ctx->GetU64(0));
                            ctx->SetS32(2, 5308416);
                            // Bytes outside that range are stepped over and the scan goes on.
                            if (!outOfRange)
                            {
                                ctx->SetS32(3, ((int)ctx->GetU32(4) << 2));
                                ctx->SetS32(2, (ctx->GetS32(2) + -27296));
                                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                uint jumpTarget = ctx->GetU32(4);
                                // One table target hands off to sub_0047EA18 and returns, one
                                // resumes the scan, and any other goes to
                                // RuntimeDispatcher.JumpIndirect, which ends this method.
                                switch (jumpTarget)
                                {
                                    case 0x0047E9D8:
                                        // The arguments match the final call: the word at offset
                                        // 84 of the first argument, that argument, the string
                                        // start and the third argument.
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 84));
                                        ctx->SetU64(31, 4712932);
                                        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
                                        sub_0047EA18(ctx, ram);
                                        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                                        ctx->SetS32(29, (ctx->GetS32(29) + 16));
                                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                                        return;
                                    case 0x0047E9EC:
                                        break;
                                    default:
                                        RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                                        return;
                                }
                            }
                            ctx->SetS32(6, (ctx->GetS32(6) + 1));
                        }
                    }
                    // A zero byte under the cursor ends the scan; otherwise it becomes the next
                    // byte tested against 37.
                    ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6))));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6))));
                }
            }
            // After a full scan, sub_0047FD18 gets the same four arguments; register 2 is not
            // touched afterwards, so its value is returned.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 84));
            ctx->SetU64(31, 4712968);
            ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
            sub_0047FD18(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
