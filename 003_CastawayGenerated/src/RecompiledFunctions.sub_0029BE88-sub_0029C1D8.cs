/*
 * Three routines run on an emulated CPU state: ctx holds the numbered registers and ram is the
 * emulated memory reached through the Ps2Memory Read/Write helpers. Each routine first gives
 * RuntimeDispatcher.CheckEntry the chance to take over and return early. Otherwise it saves its
 * callee-saved registers and return address on the emulated stack in register 29, does its work,
 * restores them and ends with RuntimeDispatcher.OnReturn. Arguments arrive in registers 4 to 6 and
 * results leave in register 2. Adding register 0 to a register only copies it, because register 0
 * reads as zero. sub_0029BE88 tears down or resets one object's parts; sub_0029C048 and
 * sub_0029C1D8 turn the text in register 5 into a newly allocated buffer.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_0029BE88 @ 0x29be88
    public static unsafe void sub_0029BE88(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the method returns before touching the stack or any
        // register, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x0029BE88u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5046272);
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -6576);
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Register 16 keeps the object pointer from argument 4 for the whole method, because every
        // call below may overwrite registers 2 to 7.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, 4849664);
        Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // The word at object+140 is the one sub_0029C048 sets to 1 when its first text comparison
        // matches. When it is nonzero, the block below runs.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 140));
        bool lhs = ctx->GetU64(2) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(3) + 4294940632, ctx->GetU32(0));
        // Registers 4 and 5 still hold the caller's arguments here, so sub_002BB2E8 receives the
        // same two arguments this method received.
        if (!lhs)
        {
            ctx->SetU64(31, 0x0029bec4UL);
            sub_002BB2E8(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, 54);
            ctx->SetU64(31, 0x0029bed4UL);
            // sub_00277398 gets the word at 5308416 + 20256 as its first argument and 54 as its
            // second. Then the word at 5308416 + 19560 is cleared.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 20256));
            sub_00277398(ctx, ram);
            ctx->SetS32(3, 5308416);
            Write32(ctx, ram, ctx->GetU32(3) + 19560, ctx->GetU32(0));
        }

        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(16) + 404);
        if (!isEmpty)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(31, 0x0029bef4UL);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetU64(31, 0x0029bf00UL);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetU64(31, 0x0029bf0cUL);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            // Register 4 becomes a flag: 0 here, and 1 if either the word at object+96 (register 3
            // + 8) or the word at object+88 is nonzero.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));

            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 8));
            bool setFlag = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!setFlag)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 88));
                setFlag = ctx->GetU64(2) != ctx->GetU64(0);
            }
            if (setFlag)
            {
                ctx->SetS32(4, 1);
            }

            bool noRelease = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if (!noRelease)
            {
                ctx->SetU64(31, 0x0029bf40UL);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 16));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }

            // The same two-word test repeats for object+112 and object+104. When it is set,
            // sub_0027C518 gets the word at object+20 and object+104 in register 5.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 8));
            bool setSecondFlag = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!setSecondFlag)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 104));
                setSecondFlag = ctx->GetU64(2) != ctx->GetU64(0);
            }
            if (setSecondFlag)
            {
                ctx->SetS32(4, 1);
            }

            // Register 4 holds the flag here, not a pointer. Both arms end by loading the word at
            // object+24, so the next test always sees that word.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 24));
            }
            else
            {
                ctx->SetU64(31, 0x0029bf74UL);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 20));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 24));
            }
            // From here on, each test checks the pointer loaded just before it. A nonzero word at
            // +24, +28, +32 or +36 is passed, with the word at object+124 as second argument, to
            // sub_00280B68, sub_0027A488, sub_0027A7C8 and sub_0027B058 in that order. A zero word
            // skips only its own call.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 28));
            }
            else
            {
                ctx->SetU64(31, 0x0029bf88UL);
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 28));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 32));
            }
            else
            {
                ctx->SetU64(31, 0x0029bf9cUL);
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 32));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 36));
            }
            else
            {
                ctx->SetU64(31, 0x0029bfb0UL);
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 36));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(16) + 404);
            }
            else
            {
                ctx->SetU64(31, 0x0029bfc4UL);
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027B058(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(16) + 404);
            }
        }

        // Seven calls follow, each with 2 in register 5. sub_00261698 gets offsets 404, 300, 296,
        // 292, 288 and 284, and sub_0027CA60 gets offset 336. These are the offsets sub_0029C1D8
        // picks from.
        ctx->SetU64(31, 0x0029bfd0UL);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 336);
        ctx->SetU64(31, 0x0029bfdcUL);
        ctx->SetS32(5, 2);
        sub_0027CA60(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 300);
        ctx->SetU64(31, 0x0029bfe8UL);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 296);
        ctx->SetU64(31, 0x0029bff4UL);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 292);
        ctx->SetU64(31, 0x0029c000UL);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 288);
        ctx->SetU64(31, 0x0029c00cUL);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 284);
        ctx->SetU64(31, 0x0029c018UL);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        // 4980736 + -2192 = 4978544 becomes the final value of the word at object+132.
        ctx->SetS32(2, 4980736);
        ctx->SetU64(3, ctx->GetU64(17) & 1UL);
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        bool keep = ctx->GetU64(3) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
        // Only when bit 0 of the original second argument, kept in register 17, is set does
        // sub_003C0480 run on the object. For example, 3 calls it and 2 does not.
        if (!keep)
        {
            ctx->SetU64(31, 0x0029c034UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // The saved registers are read back from the same frame offsets they were written to
        // before the frame is released.
        ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetS32(29) + 32));
        ctx->SetVec(17, Read128(ctx, ram, (uint)ctx->GetS32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0029C048 @ 0x29c048
    public static unsafe void sub_0029C048(CpuContext* ctx, byte* ram)
    {
        // Builds a 128-byte result from the text in argument 5 by comparing it, through
        // sub_0047C808, against up to six entries. A zero result picks the branch for that entry.
        // The buffer's address is returned in register 2.
        if (RuntimeDispatcher.CheckEntry(0x0029C048u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // sub_00344028 is called with 128, and its result in register 2 is kept in register 17 as
        // the output buffer.
        ctx->SetS32(4, 128);
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0029c06cUL);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00344028(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        // Writing a zero byte at the buffer's start leaves it holding empty text if no branch
        // below fills it.
        Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + -23064);

        // Each test passes the entry address in register 4 and the input text in register 5.
        // Before each next test, register 4 is reset to 5046272 because the call may have changed
        // it.
        ctx->SetU64(31, 0x0029c084UL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        bool take = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        // The first entry (5046272 + -23064) calls sub_0047C954 with the buffer and 5046272 +
        // -27072. It then sets the word at object+140 that sub_0029BE88 checks.
        if (!take)
        {
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0029c09cUL);
            ctx->SetS32(5, ctx->GetS32(5) + -27072);
            sub_0047C954(ctx, ram);
            ctx->SetS32(3, 1);
            Write32(ctx, ram, ctx->GetU32(18) + 140, ctx->GetU32(3));
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0029c0b4UL);
            ctx->SetS32(4, ctx->GetS32(4) + -23024);
            sub_0047C808(ctx, ram);
            bool take2 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!take2)
            {
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + -27088);
                ctx->SetU64(31, 0x0029c0d0UL);
                ctx->SetS32(6, 2);
                // The next four matches share one call shape: sub_003D6990(buffer, 5046272 +
                // -27088, value). The value here is the constant 2.
                sub_003D6990(ctx, ram);
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0029c0e4UL);
                ctx->SetS32(4, ctx->GetS32(4) + -23048);
                sub_0047C808(ctx, ram);
                bool take3 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, 5046272);
                if (!take3)
                {
                    ctx->SetS32(5, 5046272);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + -27088);
                    ctx->SetU64(31, 0x0029c100UL);
                    // Here the value is 360.
                    ctx->SetS32(6, 360);
                    sub_003D6990(ctx, ram);
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0029c114UL);
                    ctx->SetS32(4, ctx->GetS32(4) + -23008);
                    sub_0047C808(ctx, ram);
                    bool take4 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(4, 5046272);
                    if (!take4)
                    {
                        // Here the value is the word at object+224 plus 40; for example, 10 at
                        // +224 gives 50.
                        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(18) + 224));
                        ctx->SetS32(5, 5046272);
                        ctx->SetS32(5, ctx->GetS32(5) + -27088);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0029c134UL);
                        ctx->SetS32(6, ctx->GetS32(6) + 40);
                        sub_003D6990(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0029c148UL);
                        ctx->SetS32(4, ctx->GetS32(4) + -22984);
                        sub_0047C808(ctx, ram);
                        bool take5 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(4, 5046272);
                        if (!take5)
                        {
                            // Here the value comes from the float at object+240. Ps2Float.CvtWS
                            // turns it into an integer, and its bits are copied into register 6.
                            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(18) + 240));
                            ctx->SetS32(5, 5046272);
                            ctx->SetS32(5, ctx->GetS32(5) + -27088);
                            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                            ctx->SetS32(6, (int)ctx->GetFpuBits(1));
                            ctx->SetU64(31, 0x0029c16cUL);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_003D6990(ctx, ram);
                        }
                        else
                        {
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0029c180UL);
                            ctx->SetS32(4, ctx->GetS32(4) + -22960);
                            sub_0047C808(ctx, ram);
                            bool take6 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(4, 5046272);
                            if (!take6)
                            {
                                ctx->SetS32(5, 5046272);
                                // Here the value is the word at object+228.
                                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(18) + 228));
                                ctx->SetS32(5, ctx->GetS32(5) + -27088);
                                ctx->SetU64(31, 0x0029c19cUL);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_003D6990(ctx, ram);
                            }
                            else
                            {
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x0029c1b0UL);
                                ctx->SetS32(4, ctx->GetS32(4) + -22592);
                                // When none of the six entries gives zero, sub_002BAE68 gets
                                // 5046272 + -22592 and the input text. The buffer stays empty.
                                sub_002BAE68(ctx, ram);
                            }
                        }
                    }
                }
            }
        }

        // Every path ends by passing the buffer to sub_0047CA6C before its address is returned.
        ctx->SetU64(31, 0x0029c1b8UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetS32(29) + 48));
        ctx->SetVec(17, Read128(ctx, ram, (uint)ctx->GetS32(29) + 32));
        ctx->SetVec(18, Read128(ctx, ram, (uint)ctx->GetS32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0029C1D8 @ 0x29c1d8
    public static unsafe void sub_0029C1D8(CpuContext* ctx, byte* ram)
    {
        // Builds a new buffer from the text in argument 5. Either a numbered form (chars after the
        // first seven parsed by sub_003E0188) or a named entry selects one of the object fields at
        // offsets 284 to 404. That field, through sub_00261C50, fills an 8192-byte work buffer.
        // The result is copied into a buffer sized from sub_003DFC40's count.
        if (RuntimeDispatcher.CheckEntry(0x0029C1D8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, 8192);
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x0029c200UL);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00344028(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        // A 16-bit zero at the start marks the work buffer as empty before anything is added.
        Write16(ctx, ram, ctx->GetU32(18), (ushort)ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + -22544);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0029c21cUL);
        // sub_0047CBB0 is given the entry 5046272 + -22544, the text and the count 7. A zero
        // result takes the numbered form below.
        ctx->SetS32(6, 7);
        sub_0047CBB0(ctx, ram);
        bool lhs = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        bool matched = true;
        if (!lhs)
        {
            ctx->SetU64(31, 0x0029c22cUL);
            // The number comes from sub_003E0188 applied to the text starting 7 chars in, and is
            // kept in register 16.
            ctx->SetS32(4, ctx->GetS32(17) + 7);
            sub_003E0188(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // The test is unsigned, so a negative number also counts as 3 or more and triggers the
            // sub_002BAE68 call. Selection still continues after that call.
            ctx->SetU64(2, ctx->GetU64(16) < 3UL ? 1UL : 0UL);
            bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!inRange)
            {
                ctx->SetS32(4, 5046272);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0029c24cUL);
                ctx->SetS32(4, ctx->GetS32(4) + -22536);
                sub_002BAE68(ctx, ram);
                ctx->SetS32(2, 1);
            }
            bool isOne = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetS64(16) < 2L ? 1UL : 0UL);
            if (!isOne)
            {
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, ctx->GetS32(19) + 292);
                }
                else
                {
                    ctx->SetS32(2, 2);
                    if (ctx->GetU64(16) == ctx->GetU64(2))
                    {
                        ctx->SetS32(4, ctx->GetS32(19) + 300);
                    }
                    else
                    {
                        ctx->SetS32(4, ctx->GetS32(19) + 292);
                    }
                }
            }
            else
            {
                ctx->SetS32(4, ctx->GetS32(19) + 296);
            }
        }
        else
        {
            // Named entries are tried in order: 5046272 + -22744 gives offset 284, + -22728 gives
            // 404 and + -22760 gives 288.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0029c288UL);
            ctx->SetS32(4, ctx->GetS32(4) + -22744);
            sub_0047C808(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(19) + 284);
            }
            else
            {
                ctx->SetS32(4, 5046272);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0029c2a4UL);
                ctx->SetS32(4, ctx->GetS32(4) + -22728);
                sub_0047C808(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, ctx->GetS32(19) + 404);
                }
                else
                {
                    ctx->SetS32(4, 5046272);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0029c2c0UL);
                    ctx->SetS32(4, ctx->GetS32(4) + -22760);
                    sub_0047C808(ctx, ram);
                    // matched stays true on every other path and is false only when none of the
                    // three named entries gives zero.
                    matched = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, 5046272);
                    if (matched)
                    {
                        ctx->SetS32(4, ctx->GetS32(19) + 288);
                    }
                }
            }
        }

        // sub_00261C50 gets the chosen field address, and its result is passed with the work
        // buffer to sub_003DFCA0.
        if (matched)
        {
            ctx->SetU64(31, 0x0029c2d4UL);
            sub_00261C50(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0029c2e0UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
        }
        else
        {
            // An unrecognized name sends 5046272 + -22480 and the text to sub_002BAE68 instead,
            // and the work buffer stays empty.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0029c2f4UL);
            ctx->SetS32(4, ctx->GetS32(4) + -22480);
            sub_002BAE68(ctx, ram);
        }

        // Four calls run on the work buffer. Register 2 after the last sub_003DFC40 is the count
        // used for sizing.
        ctx->SetU64(31, 0x0029c2fcUL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 0x0029c304UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, 0x0029c30cUL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 0x0029c314UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 0x0029c320UL);
        // The result buffer gets (count + 1) × 2 bytes; for example, a count of 10 allocates 22
        // bytes.
        ctx->SetS32(4, (int)ctx->GetU32(2) << 1);
        sub_00344028(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0029c330UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31, 0x0029c338UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_00344060 receives the 8192-byte work buffer once its contents have been handed on.
        sub_00344060(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Read128(ctx, ram, (uint)ctx->GetS32(29) + 48));
        ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetS32(29) + 64));
        ctx->SetVec(18, Read128(ctx, ram, (uint)ctx->GetS32(29) + 32));
        ctx->SetVec(19, Read128(ctx, ram, (uint)ctx->GetS32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
