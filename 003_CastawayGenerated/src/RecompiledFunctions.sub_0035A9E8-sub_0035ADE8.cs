/*
 * Nine routines work on an emulated CPU context and a flat guest memory. They take arguments in
 * registers 4 to 7, return results in register 2, and leave through RuntimeDispatcher.OnReturn
 * with the address held in register 31. Each one first calls RuntimeDispatcher.CheckEntry with its
 * own address and returns at once if that call reports true. sub_0035A9E8 fills a 760-byte area in
 * its stack frame through sub_0035A3C0, sub_0035A4A8 and repeated sub_0035A5B0 calls, then copies
 * 752 bytes of it to a caller buffer. sub_0035ABC0 removes from one word list every entry whose
 * key is greater than a later entry's key and appends those entries to a second list. The rest are
 * short accessors on fixed guest addresses or small stores into an object.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;


namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// sub_0035A9E8 @ 0x0035A9E8
        /// </summary>
        public static unsafe void sub_0035A9E8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, none of the body below runs.
            if (RuntimeDispatcher.CheckEntry(3516904U, ctx, ram)) return;

            // Reserves a 960-byte frame, with register 29 as the stack pointer. Registers 16 to 23
            // and the return address in 31 are spilled between offsets 816 and 944 and reloaded
            // before returning.
            ctx->SetS32(29, ctx->GetS32(29) + -960);
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 912U), ctx->GetU64(22));
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 928U), ctx->GetU64(23));
            // Adding register 0 is a plain copy, since register 0 reads as zero. The first
            // argument is kept in 22 and the second, the copy destination, in 23, so both survive
            // the calls.
            ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 848U), ctx->GetU64(18));
            ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 944U), ctx->GetU64(31));
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 896U), ctx->GetU64(21));
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 880U), ctx->GetU64(20));
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 864U), ctx->GetU64(19));
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 832U), ctx->GetU64(17));
            // Before each call, register 31 is loaded with a return address inside this routine.
            ctx->SetU64(31, 3516956UL);
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 816U), ctx->GetU64(16));
            sub_0035A3C0(ctx, ram);

            // The result of sub_0035A3C0 stays in 18. If it is zero, the routine returns zero
            // without making any other call; otherwise it becomes the first argument to
            // sub_0035A4A8.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            bool firstIsZero = (ctx->GetU64(18) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));

            bool proceed = false;
            if (!firstIsZero)
            {
                ctx->SetU64(31, 3516976UL);
                // The frame base goes in as the second argument, and frame offsets 0, 4 and 16 are
                // read back after the calls.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0035A4A8(ctx, ram);

                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                proceed = !(ctx->GetU64(16) == ctx->GetU64(0));
                // Register 20 points at frame offset 32, the start of the 760-byte area that is
                // later copied out.
                ctx->SetS32(20, ctx->GetS32(29) + 32);
            }

            if (!proceed)
            {
                // Either call returning zero leads here, so the result in register 2 is zero.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // sub_0047C480 receives the area at frame offset 32, the value 0 and the count 760
                // in registers 4, 5 and 6.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 3517012UL);
                ctx->SetS32(6, 760);
                sub_0047C480(ctx, ram);

                // The first bound in register 17 comes from the sub_0035A3C0 object at B. For
                // example, with its word at +4 equal to 24, the word at B-20 is read; if that word
                // is 100, the bound is B-20+100+4 = B+84.
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(18)) + 4U)))));
                ctx->SetZ32(4, ((uint)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(29)) + 16U)))));
                ctx->SetS32(3, ctx->GetS32(3) + -4);
                ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29)) + 4U)))));
                // The halfword at frame offset 16 goes to offset 698 and the word at offset 4 goes
                // to offset 36, both inside the 760-byte area.
                Ps2Memory.Write16(ctx, ram, ((ctx->GetU32(29)) + 698U), ((ushort)(ctx->GetU32(4))));
                ctx->SetS32(3, ctx->GetS32(18) - ctx->GetS32(3));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3)))))));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(17, ctx->GetS32(3) + 4);
                // This is an unsigned comparison. The first loop runs only while the cursor
                // returned by sub_0035A4A8 is below the bound, and each sub_0035A5B0 call returns
                // the next cursor.
                ctx->SetU64(2, ((ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0)));
                bool notBelowFirst = (ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 36U), ((uint)(ctx->GetU32(5))));

                if (!notBelowFirst)
                {
                    // On both branches, register 19 is set 16 bytes past the sub_0035A3C0 object
                    // and register 21 to frame offset 768, where the copy loop stops.
                    ctx->SetS32(19, ctx->GetS32(18) + 16);
                    ctx->SetS32(21, ctx->GetS32(29) + 768);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    bool continueFirst;
                    do
                    {
                        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 3517088UL);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        // The arguments are the cursor, the 760-byte area, the frame base and
                        // zero. Because this is a do-while loop, a cursor that starts below the
                        // bound gets at least one call.
                        sub_0035A5B0(ctx, ram);

                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(2, ((ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0)));
                        continueFirst = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    } while (continueFirst);

                    // The word at frame offset 0 is used as an address, and its first byte is
                    // tested next.
                    ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29)))))));
                }
                else
                {
                    ctx->SetS32(19, ctx->GetS32(18) + 16);
                    ctx->SetS32(21, ctx->GetS32(29) + 768);
                    ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29)))))));
                }

                ctx->SetS32(3, 122);
                // The byte is sign-extended and compared with 122. Only on a match does
                // sub_00359DB0 run, and the second cursor then becomes its result plus the word at
                // frame offset 800; otherwise the cursor is the object address plus 16.
                ctx->SetS32(2, ((int)(((sbyte)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(4))))))));
                bool notMarker = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                if (!notMarker)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3517152UL);
                    ctx->SetS32(5, ctx->GetS32(29) + 800);
                    sub_00359DB0(ctx, ram);

                    ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29)) + 800U)))));
                    ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(3));
                }

                // The second bound is the object's address plus its first word plus 4. The
                // object's word at +8 is stored at frame offset 804, and the second loop passes
                // that slot to sub_0035A5B0 and rereads it after every call.
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(18)))))));
                ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(18)) + 8U)))));
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetS32(17, ctx->GetS32(2) + 4);
                ctx->SetU64(2, ((ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0)));
                bool notBelowSecond = (ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 804U), ((uint)(ctx->GetU32(5))));

                if (!notBelowSecond)
                {
                    // Register 22 still holds the first argument. The second loop is skipped when
                    // that argument is below the word at +8, compared unsigned.
                    ctx->SetU64(2, ((ulong)(ctx->GetU64(22) < ctx->GetU64(5) ? 1 : 0)));
                    bool skipSecond = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    if (!skipSecond)
                    {
                        ctx->SetS32(18, ctx->GetS32(29) + 804);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        bool continueSecond;
                        do
                        {
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 3517224UL);
                            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_0035A5B0(ctx, ram);

                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(2, ((ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0)));
                            // The loop ends when the returned cursor reaches the bound, or when
                            // the first argument is below the word now at frame offset 804.
                            bool reachedEnd = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29)) + 804U)))));
                            if (reachedEnd)
                            {
                                break;
                            }

                            ctx->SetU64(2, ((ulong)(ctx->GetU64(22) < ctx->GetU64(2) ? 1 : 0)));
                            continueSecond = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        } while (continueSecond);

                        // The skip path and both loop exits all leave register 4 at the 760-byte
                        // area, which is the copy source.
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    }
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                }

                // Copies 32 bytes per pass from frame offset 32 to the second argument until the
                // source equals offset 768. That is 736 bytes in 23 passes, plus 16 bytes below,
                // 752 in all. The stop test is equality, so the distance must stay a multiple of
                // 32.
                ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
                do
                {
                    ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(4)))));
                    ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(4) + 8U))));
                    ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(4) + 16U))));
                    ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(4) + 24U))));
                    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(2))), ctx->GetU64(3));
                    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(2) + 8U)), ctx->GetU64(5));
                    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(2) + 16U)), ctx->GetU64(6));
                    Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(2) + 24U)), ctx->GetU64(7));
                    ctx->SetS32(4, ctx->GetS32(4) + 32);
                    ctx->SetS32(2, ctx->GetS32(2) + 32);
                } while (!((ctx->GetU64(4) == ctx->GetU64(21))));

                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(4)))));
                ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(4) + 8U))));
                Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(2))), ctx->GetU64(3));
                Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(2) + 8U)), ctx->GetU64(5));
                // The result is the second argument, the start of the copied data.
                ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
            }

            // Reloads the spilled registers from their entry offsets and releases the frame.
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 944U)))));
            ctx->SetU64(23, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 928U)))));
            ctx->SetU64(22, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 912U)))));
            ctx->SetU64(21, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 896U)))));
            ctx->SetU64(20, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 880U)))));
            ctx->SetU64(19, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 864U)))));
            ctx->SetU64(18, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 848U)))));
            ctx->SetU64(17, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 832U)))));
            ctx->SetU64(16, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 816U)))));
            ctx->SetS32(29, ctx->GetS32(29) + 960);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// sub_0035ABC0 @ 0x0035ABC0
        /// </summary>
        public static unsafe void sub_0035ABC0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3517376U, ctx, ram)) return;

            // Register 30 keeps the stack pointer after the 64-byte frame, so restoring it later
            // discards the variable-size scratch array.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // The first argument (15) and the second (12) are lists whose word 0 points to 32-bit
            // entries and whose word 4 is a count. The second list receives the removed entries.
            ctx->SetU64(15, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 48U), ctx->GetU64(30));
            // Loading -65536 and ORing in 65535 sets every bit, giving -1, which marks an empty
            // stack.
            ctx->SetS32(4, -65536);
            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29)) + 32U), ctx->GetU64(16));
            ctx->SetU64(30, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(12, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(4) | 65535UL));
            ctx->SetS32(24, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(15)) + 4U)))));
            ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
            // The scratch size is count*4 rounded up to 16. For a count of 5: 160 after the left
            // shift, 20 after the right shift, 35 after adding 15, and 32 after clearing the low
            // four bits. The left shift by 5 also drops the count's top bits.
            ctx->SetS32(2, ((int)((ctx->GetU32(24)) << 5)));
            ctx->SetS32(2, ((int)((ctx->GetU32(2)) >> 3)));
            ctx->SetS32(2, ctx->GetS32(2) + 15);
            ctx->SetS32(2, ((int)((ctx->GetU32(2)) >> 4)));
            ctx->SetS32(2, ((int)((ctx->GetU32(2)) << 4)));
            ctx->SetS32(29, ctx->GetS32(29) - ctx->GetS32(2));

            bool countIsZero = (ctx->GetU64(24) == ctx->GetU64(0));
            // Register 16 is the scratch base. scratch[i] holds the index below i in a stack of
            // indices, and register 4, starting at -1, holds the top of that stack.
            ctx->SetU64(16, (ctx->GetU64(29) + ctx->GetU64(0)));
            if (!countIsZero)
            {
                ctx->SetS32(13, (-65536));
                ctx->SetU64(13, (ctx->GetU64(13) | 65535UL));
                bool continueOuter;
                do
                {
                    // Each pass handles index i in register 9; register 8 is the current top and
                    // register 11 is i*4.
                    ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
                    bool isEndMarker = (ctx->GetU64(8) == ctx->GetU64(13));
                    ctx->SetS32(11, ((int)((ctx->GetU32(9)) << 2)));

                    bool hitEndMarker = false;
                    bool storeAddressReady = false;
                    if (!isEndMarker)
                    {
                        ctx->SetS32(7, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(15)))))));
                        ctx->SetS32(6, ((int)((ctx->GetU32(8)) << 2)));
                        ctx->SetS32(2, ctx->GetS32(11) + ctx->GetS32(7));
                        ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(7));
                        ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)))))));
                        ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3)))))));
                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 8U))))));
                        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(5) + 8U))))));
                        // The keys are the words at offset 8 of the objects the entries point to.
                        // The test is the sign of the 32-bit difference key[i] minus key[top], so
                        // equal keys count as in order.
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                        bool inOrder = (ctx->GetS64(2) >= 0L);
                        ctx->SetU64(25, (ctx->GetU64(11) + ctx->GetU64(0)));
                        if (!inOrder)
                        {
                            // Register 14 is read once per pass as the second list's base, and
                            // register 10 holds i+1 for the next pass.
                            ctx->SetS32(14, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(12)))))));
                            ctx->SetS32(10, ctx->GetS32(9) + 1);
                            bool continueInner;
                            do
                            {
                                // Each pop appends entry[top] at the second list's current count,
                                // increments that count in memory, writes zero over entry[top],
                                // and takes scratch[top] as the new top.
                                ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(12) + 4U))))));
                                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(7));
                                ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)))))));
                                ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(6));
                                ctx->SetS32(2, ((int)((ctx->GetU32(4)) << 2)));
                                ctx->SetS32(8, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3)))))));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(14));
                                ctx->SetS32(4, ctx->GetS32(4) + 1);
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2))), ((uint)(ctx->GetU32(5))));
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(12) + 4U)), ((uint)(ctx->GetU32(4))));
                                ctx->SetS32(7, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(15)))))));
                                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(7));
                                bool nextIsEndMarker = (ctx->GetU64(8) == ctx->GetU64(13));
                                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2))), ((uint)(ctx->GetU32(0))));
                                // Popping stops at -1 here, or below once the new top's key is no
                                // longer greater than key[i].
                                if (nextIsEndMarker)
                                {
                                    hitEndMarker = true;
                                    break;
                                }

                                ctx->SetS32(2, ((int)((ctx->GetU32(8)) << 2)));
                                ctx->SetS32(3, ctx->GetS32(25) + ctx->GetS32(7));
                                ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3)))))));
                                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(7));
                                ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)))))));
                                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(5) + 8U))))));
                                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4) + 8U))))));
                                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                                continueInner = (ctx->GetS64(3) < 0L);
                                ctx->SetU64(4, (ctx->GetU64(9) + ctx->GetU64(0)));
                            } while (continueInner);

                            // For keys 5, 3, 7: index 0 sits on -1. Index 1 pops 0, which moves to
                            // the second list and is zeroed. Index 2 is in order, so scratch[2]
                            // becomes 1.
                            if (!hitEndMarker)
                            {
                                ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(11));
                                storeAddressReady = true;
                            }
                        }
                    }

                    // Passes with no pops also arrive here. On every path, scratch[i] receives the
                    // remaining top and i becomes the new top.
                    if (!storeAddressReady)
                    {
                        if (!hitEndMarker)
                        {
                            ctx->SetS32(10, ctx->GetS32(9) + 1);
                        }

                        ctx->SetU64(4, (ctx->GetU64(9) + ctx->GetU64(0)));
                        ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(11));
                    }

                    // The loop continues while i+1 is below the count, compared unsigned.
                    ctx->SetU64(9, (ctx->GetU64(10) + ctx->GetU64(0)));
                    ctx->SetU64(2, ((ulong)(ctx->GetU64(9) < ctx->GetU64(24) ? 1 : 0)));
                    continueOuter = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(3))), ((uint)(ctx->GetU32(8))));
                } while (continueOuter);

                ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
            }

            // A read index in 9 and a write index in 8 walk the first list, moving each nonzero
            // entry down to the write index. This drops the zeroed entries, keeps the order of the
            // rest, and leaves the write index as the new count.
            bool noEntries = (ctx->GetU64(24) == ctx->GetU64(0));
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!noEntries)
            {
                ctx->SetS32(7, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(15)))))));
                ctx->SetS32(2, ((int)((ctx->GetU32(9)) << 2)));
                bool continueCompact;
                do
                {
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                    ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)))))));
                    bool entryIsZero = (ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(2, ((int)((ctx->GetU32(8)) << 2)));
                    if (!entryIsZero)
                    {
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                        ctx->SetS32(8, ctx->GetS32(8) + 1);
                        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(2))), ((uint)(ctx->GetU32(3))));
                    }

                    ctx->SetS32(9, ctx->GetS32(9) + 1);
                    ctx->SetU64(2, ((ulong)(ctx->GetU64(9) < ctx->GetU64(24) ? 1 : 0)));
                    continueCompact = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, ((int)((ctx->GetU32(9)) << 2)));
                } while (continueCompact);
            }

            // The count is stored even when it is zero.
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(15) + 4U)), ((uint)(ctx->GetU32(8))));
            ctx->SetU64(29, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(30, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)) + 48U))));
            ctx->SetU64(16, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)) + 32U))));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// sub_0035AD38 @ 0x0035AD38
        /// </summary>
        public static unsafe void sub_0035AD38(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3517752U, ctx, ram)) return;

            // Swaps the word at 0x4A0000 minus 17800, since the unsigned addend wraps in 32 bits:
            // the old value is returned in register 2 and the first argument is stored in its
            // place.
            ctx->SetS32(3, ((int)(0x4a0000U)));

            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 4294949496U))))));

            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(3) + 4294949496U)), ((uint)(ctx->GetU32(4))));

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// sub_0035AD48 @ 0x0035AD48
        /// </summary>
        public static unsafe void sub_0035AD48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3517768U, ctx, ram)) return;

            // Returns the second argument unchanged in register 2.
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// sub_0035AD50 @ 0x0035AD50
        /// </summary>
        public static unsafe void sub_0035AD50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3517776U, ctx, ram)) return;

            // Behaves exactly like sub_0035AD48.
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// sub_0035AD58 @ 0x0035AD58
        /// </summary>
        public static unsafe void sub_0035AD58(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3517784U, ctx, ram)) return;

            // Returns 0x4E0000 minus 14080 without touching memory.
            ctx->SetS32(2, ((int)(0x4e0000U)));

            ctx->SetS32(2, ctx->GetS32(2) + -14080);

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// sub_0035AD68 @ 0x0035AD68
        /// </summary>
        public static unsafe void sub_0035AD68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3517800U, ctx, ram)) return;

            // Register 16 and the return address are saved because a call may follow.
            ctx->SetS32(29, ctx->GetS32(29) + -32);

            ctx->SetS32(3, ((int)(0x5c0000U)));

            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29))), ctx->GetU64(16));

            // Reads the first word at the fixed address 0x5C0000 minus 28344, which is also kept
            // in register 16.
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 4294938952U))))));

            ctx->SetS32(16, ctx->GetS32(3) + -28344);

            bool alreadyInitialized = !(ctx->GetU64(2) == ctx->GetU64(0));

            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29) + 16U)), ctx->GetU64(31));

            // Only when that word is zero are sub_00359D70 and then sub_0035AE80 called, and every
            // call that finds it zero repeats both. sub_00359D70 receives the caller's argument
            // registers; sub_0035AE80 receives the fixed address and two other fixed addresses.
            if (!alreadyInitialized)
            {
                ctx->SetU64(31, 3517836UL);
                sub_00359D70(ctx, ram);

                ctx->SetS32(5, ((int)(0x4e0000U)));

                ctx->SetS32(6, ((int)(0x510000U)));

                ctx->SetS32(5, ctx->GetS32(5) + -14032);

                ctx->SetS32(6, ctx->GetS32(6) + -22736);

                ctx->SetU64(31, 3517860UL);

                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0035AE80(ctx, ram);
            }

            // The fixed address is returned on both paths.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));

            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 16U)))));

            ctx->SetU64(16, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29))))));

            ctx->SetS32(29, ctx->GetS32(29) + 32);

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// sub_0035ADB8 @ 0x0035ADB8
        /// </summary>
        public static unsafe void sub_0035ADB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3517880U, ctx, ram)) return;

            ctx->SetS32(2, ((int)(0x4e0000U)));

            ctx->SetS32(29, ctx->GetS32(29) + -16);

            ctx->SetS32(2, ctx->GetS32(2) + -14344);

            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29))), ctx->GetU64(31));

            // Only bit 0 of the second argument matters. The value 0x4E0000 minus 14344 is stored
            // in the first word of the first argument, and sub_003C0480 is called with that same
            // pointer and 1 only when the bit is set: 2 gives no call, 3 does.
            ctx->SetU64(5, (ctx->GetU64(5) & 1UL));

            bool flagClear = (ctx->GetU64(5) == ctx->GetU64(0));

            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4))), ((uint)(ctx->GetU32(2))));

            if (!flagClear)
            {
                ctx->SetU64(31, 3517916UL);
                sub_003C0480(ctx, ram);
            }

            // Register 2 still holds the stored value unless sub_003C0480 ran.
            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29))))));

            ctx->SetS32(29, ctx->GetS32(29) + 16);

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// sub_0035ADE8 @ 0x0035ADE8
        /// </summary>
        public static unsafe void sub_0035ADE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3517928U, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -16);

            ctx->SetS32(2, ((int)(0x4e0000U)));

            Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(29))), ctx->GetU64(31));

            ctx->SetS32(2, ctx->GetS32(2) + -13880);

            // This follows the same pattern as sub_0035ADB8, except that 0x4E0000 minus 13880 is
            // written at offset 4 of the first argument.
            ctx->SetU64(5, (ctx->GetU64(5) & 1UL));

            bool flagClear = (ctx->GetU64(5) == ctx->GetU64(0));

            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4) + 4U)), ((uint)(ctx->GetU32(2))));

            if (!flagClear)
            {
                ctx->SetU64(31, 3517964UL);
                sub_003C0480(ctx, ram);
            }

            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29))))));

            ctx->SetS32(29, ctx->GetS32(29) + 16);

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
