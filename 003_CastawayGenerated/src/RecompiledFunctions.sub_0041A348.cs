/*
 * Runs one routine on a MIPS-style register file (ctx) and a flat RAM array, taking an object
 * pointer in register 4 and a flag in register 5. Nonzero values stored at object+840..+856 are
 * each passed to sub_0042D400, and the five slots are then refilled from sub_0042CD98, driven by a
 * parameter block built at the bottom of the stack. Number pairs picked by the object's mode
 * words, some of them through jump tables in RAM, feed those blocks. A 56-byte record is then
 * written at a fixed RAM address. Four more slots at +904..+916 are passed to sub_00405FD8,
 * refilled through an indirect call read from the object's first word, and handed to sub_00438110.
 * The method ends with repeated calls to sub_00478020 and returns through
 * RuntimeDispatcher.OnReturn, unless a jump-table entry sends control to
 * RuntimeDispatcher.JumpIndirect first.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// ctx holds the registers and ram the memory, both passed through to every callee. All
        /// inputs and outputs travel in registers and RAM: register 4 is the object base and
        /// register 5 the flag tested at entry and again before the five-call group. Registers 16
        /// to 23 are used as callee-saved locals and are put back before returning.
        /// </summary>
        public static unsafe void sub_0041A348(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it has handled this entry, the method returns at
            // once, before the stack is touched or any register is saved.
            if (RuntimeDispatcher.CheckEntry(0x0041A348u, ctx, ram))
            {
                return;
            }

            // Reserves a 272-byte frame. Offsets 0..23 hold the block passed to sub_0042CD98,
            // 32..71 receive data from sub_004779B0, 80..111 hold the descriptor passed to the
            // indirect calls, 112 and 116 hold the chosen number pair, 128 holds the saved r31,
            // and 144..271 hold registers 16 to 23.
            ctx->SetS32(29, (ctx->GetS32(29) + -272));
            // Registers 16 to 23 are stored as full 128-bit values, so the restores at the end put
            // back every bit the caller had. These stores are interleaved with the copies of the
            // arguments into 17 and 20.
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 240u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetVec(20));
            // Register 17 keeps the object pointer for the whole method. Every object field below
            // is addressed as an offset from it, and adding register 0 is how a plain copy is
            // written here.
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 256u), ctx->GetVec(16));
            // Register 20 keeps the entry flag until the five-call group near the middle has
            // tested it. After that it is reused to hold sp+80.
            ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 224u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208u), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(23));
            // The test is made on the copy in register 20. r31 is saved before the first call
            // below, because each call loads r31 with its own value.
            bool branch0 = (ctx->GetU64(20) != ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetU64(31));
            if (!branch0)
            {
                // With a zero flag, sub_00478020 is called with 4. A 64-bit zero is then written
                // to the fixed address 301989888, held in register 3. Each value loaded into r31
                // before a call lies just past this routine's start at 0x0041A348, and the value
                // saved at sp+128 is the one OnReturn gets at the end.
                ctx->SetU64(31, 4301700u);
                ctx->SetS32(4, 4);
                sub_00478020(ctx, ram);
                ctx->SetS32(3, 301989888);
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(3), ctx->GetU64(0));
            }

            // The slot at +840 is read. If it is nonzero, it is passed on as the second argument.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 840u)));
            bool branch1 = (ctx->GetU64(5) == ctx->GetU64(0));
            // Register 19 is computed once as object+736 and copied into register 4 before most
            // later helper calls. sub_0042D400, sub_00438750, sub_004388C8, sub_0042CD98 and
            // sub_00438980 all receive this address first.
            ctx->SetS32(19, (ctx->GetS32(17) + 736));
            if (!branch1)
            {
                // sub_0042D400 gets (object+736, slot value, 1). The slots +840..+856 are all
                // rewritten later from the results of sub_0042CD98, so each old value reaches
                // sub_0042D400 before it is replaced.
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(31, 4301732u);
                ctx->SetS32(6, 1);
                sub_0042D400(ctx, ram);
            }

            // The same conditional call is made for the slot at +844. A zero slot skips the call
            // and leaves only register 4 loaded.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 844u)));
            bool branch2 = (ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (!branch2)
            {
                ctx->SetU64(31, 4301752u);
                ctx->SetS32(6, 1);
                sub_0042D400(ctx, ram);
            }

            // The same conditional call is made for the slot at +848.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 848u)));
            bool branch3 = (ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (!branch3)
            {
                ctx->SetU64(31, 4301772u);
                ctx->SetS32(6, 1);
                sub_0042D400(ctx, ram);
            }

            // The same conditional call is made for the slot at +852.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 852u)));
            bool branch4 = (ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (!branch4)
            {
                ctx->SetU64(31, 4301792u);
                ctx->SetS32(6, 1);
                sub_0042D400(ctx, ram);
            }

            // The same conditional call is made for the last slot, +856.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 856u)));
            bool branch5 = (ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (!branch5)
            {
                ctx->SetU64(31, 4301812u);
                ctx->SetS32(6, 1);
                sub_0042D400(ctx, ram);
            }

            // Both helpers get object+736. sub_004388C8 is called again once all five slots have
            // been refilled.
            ctx->SetU64(31, 4301820u);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00438750(ctx, ram);
            ctx->SetU64(31, 4301828u);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_004388C8(ctx, ram);
            // The mode word at +880 picks the pair written to sp+112/sp+116. Registers 5 and 6
            // point at those two stack words for the switch cases.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 880u)));
            ctx->SetS32(5, (ctx->GetS32(29) + 112));
            ctx->SetS32(6, (ctx->GetS32(29) + 116));
            // The parameter block for sub_0042CD98 starts as sp+16 = 1, with sp+0, +4, +8, +12 and
            // +20 cleared. Only sp+0 and sp+20 change between the later calls. Registers 18 and 16
            // keep sp+112 and sp+116, so later switches can write the pair again.
            ctx->SetS32(2, 1);
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU32(2));
            ctx->SetS32(3, -1);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(0));
            // A mode of -1 at +880 means the value at +884 is used in its place. No other value is
            // substituted.
            bool branch6 = (ctx->GetU64(4) != ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(0));
            if (!branch6)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 884u)));
            }

            // The table index is mode+1, and the unsigned compare against 5 accepts modes -1 to 3
            // only. For example, mode -2 gives index -1, which reads as a huge unsigned number, so
            // the table is skipped and sp+112/sp+116 are left as they were.
            ctx->SetS32(3, (ctx->GetS32(4) + 1));
            ctx->SetU64(2, (ctx->GetU64(3) < 5ul ? 1ul : 0ul));
            bool branch7 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5242880);
            if (!branch7)
            {
                // The entry address is 5242880 + 10128 + index*4 = 5253008 + index*4. Mode 2 gives
                // index 3, so the entry is read from 5253020. The word stored there is the branch
                // target.
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, (ctx->GetS32(2) + 10128));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint indirectTarget0 = ctx->GetU32(4);
                // Each case label is a target address that the table may hold. The cases write the
                // pair through registers 5 and 6.
                switch (indirectTarget0)
                {
                    // This target writes the pair (10, 2).
                    case 4301928u:
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 888u)));
                        ctx->SetS32(2, 1);
                        ctx->SetS32(2, 10);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                        ctx->SetS32(2, 2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                        break;
                    // This target writes the pair (1, 4).
                    case 4301944u:
                        ctx->SetS32(2, 1);
                        ctx->SetS32(3, 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
                        break;
                    // This target writes the pair (0, 4), using register 0 for the first word.
                    case 4301952u:
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                        ctx->SetS32(2, 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                        break;
                    // When +888 equals 1, this target writes (49, 4). Otherwise it writes (50, 2),
                    // with 50 raised to 58 when +884 equals 1.
                    case 4301964u:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 888u)));
                        ctx->SetS32(3, 1);
                        if (ctx->GetU64(2) != ctx->GetU64(3))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 884u)));
                            bool branch8 = (ctx->GetU64(2) != ctx->GetU64(3));
                            ctx->SetS32(2, 50);
                            if (!branch8)
                            {
                                ctx->SetS32(2, 58);
                            }

                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                            ctx->SetS32(2, 2);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                        }
                        else
                        {
                            ctx->SetS32(2, 49);
                            ctx->SetS32(3, 4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
                        }

                        break;
                    // A table word that matches none of the labels is passed to the dispatcher,
                    // and this method returns at once without the epilogue. The frame and saved
                    // registers are left in place.
                    default:
                        RuntimeDispatcher.JumpIndirect(indirectTarget0, ctx, ram);
                        return;
                }
            }

            // The first pair value is stored at +892, which is read again as a halfword argument
            // to sub_004779B0. Register 21 keeps 5242880 for the descriptor built at sp+80.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 112u)));
            ctx->SetS32(2, 5242880);
            ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));
            // The first block has sp+0 = 655360 and sp+20 = 5242880 + 10032 = 5252912.
            ctx->SetS32(3, 655360);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 892u), ctx->GetU32(4));
            ctx->SetS32(2, (ctx->GetS32(2) + 10032));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(3));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), ctx->GetU32(2));
            ctx->SetU64(31, 4302068u);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            // The call receives (object+736, sp). Its result in register 2 is a pointer: it is
            // stored at +840, and the word at result+4, shifted right by 13 as unsigned, is stored
            // at +860. For example, 286720 >>> 13 = 35.
            sub_0042CD98(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 840u), ctx->GetU32(2));
            // The second table is indexed by +884 plus 1, with no fallback for -1. The same bound
            // of five entries applies.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 884u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
            ctx->SetS32(4, (ctx->GetS32(4) + 1));
            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 13);
            ctx->SetU64(2, (ctx->GetU64(4) < 5ul ? 1ul : 0ul));
            bool branch9 = (ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 860u), ctx->GetU32(3));
            if (!branch9)
            {
                // The entry address is 5242880 + 10160 + index*4 = 5253040 + index*4. Its cases
                // write through registers 18 and 16, that is sp+112 and sp+116.
                ctx->SetS32(2, 5242880);
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, (ctx->GetS32(2) + 10160));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint indirectTarget1 = ctx->GetU32(4);
                // The case targets give the same pairs as the first table: (10,2), (1,4), (0,4),
                // or the +888/+884 choice among (49,4), (50,2) and (58,2).
                switch (indirectTarget1)
                {
                    case 4302128u:
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 888u)));
                        ctx->SetS32(2, 1);
                        ctx->SetS32(2, 10);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                        ctx->SetS32(2, 2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        break;
                    case 4302144u:
                        ctx->SetS32(2, 1);
                        ctx->SetS32(3, 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                        break;
                    case 4302152u:
                        ctx->SetS32(2, 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        break;
                    case 4302164u:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 888u)));
                        ctx->SetS32(3, 1);
                        if (ctx->GetU64(2) != ctx->GetU64(3))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 884u)));
                            bool branch10 = (ctx->GetU64(2) != ctx->GetU64(3));
                            ctx->SetS32(2, 50);
                            if (!branch10)
                            {
                                ctx->SetS32(2, 58);
                            }

                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                            ctx->SetS32(2, 2);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        }
                        else
                        {
                            ctx->SetS32(2, 49);
                            ctx->SetS32(3, 4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                        }

                        break;
                    default:
                        // Any other target leaves through the dispatcher and skips the rest of
                        // this method.
                        RuntimeDispatcher.JumpIndirect(indirectTarget1, ctx, ram);
                        return;
                }
            }

            // The words at +24 and +28 are multiplied, and the low 32 bits are kept. LO and HI
            // mirror each product as a hardware multiply would.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28u)));
            ctx->SetS32(2, 5242880);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
            // Register 23 keeps 5242880 for the second descriptor update. Register 2 becomes
            // 5242880 + 10056 = 5252936 for sp+20.
            ctx->SetU64(23, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 116u)));
            ctx->SetS32(2, (ctx->GetS32(2) + 10056));
            long product0 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)product0;
            ctx->HI = (ulong)(int)(product0 >> 32);
            ctx->SetS32(3, (int)product0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 112u)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), ctx->GetU32(2));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            // The first value of the pair chosen by the second table is saved at +896.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 896u), ctx->GetU32(5));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            // The earlier product is multiplied by sp+116, and the result goes to sp+0. For
            // example, +24 = 640, +28 = 448 and sp+116 = 4 give 640*448 = 286720, then 1146880.
            // Only the low 32 bits survive an overflow.
            long product1 = (long)ctx->GetS32(3) * (long)ctx->GetS32(6);
            ctx->LO = (ulong)(int)product1;
            ctx->HI = (ulong)(int)(product1 >> 32);
            ctx->SetS32(3, (int)product1);
            ctx->SetU64(31, 4302284u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(3));
            // The result is stored at +844. The unsigned value of its second word shifted right by
            // 13 goes to +864.
            sub_0042CD98(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 844u), ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 888u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 13);
            // The pair is set again from +888. Value 0 gives (50 or 58, 2), 1 gives (49, 4), 2
            // gives (48, 4) and -1 gives (49, 4). Any other value leaves sp+112/sp+116 untouched.
            bool branch11 = (ctx->GetU64(4) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 864u), ctx->GetU32(3));
            if (!branch11)
            {
                // Positive and negative values are split here, and register 2 is loaded with 1 for
                // the next compare.
                bool branch12 = (ctx->GetS64(4) > 0L);
                ctx->SetS32(2, 1);
                if (!branch12)
                {
                    // On the negative side only -1 matches. Register 2 is reloaded with 49 before
                    // the pair is written.
                    ctx->SetS32(2, -1);
                    bool branch13 = (ctx->GetU64(4) == ctx->GetU64(2));
                    ctx->SetS32(2, 49);
                    if (branch13)
                    {
                        ctx->SetS32(3, 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                    }
                }
                else
                {
                    // On the positive side, value 1 takes the branch just below.
                    bool branch14 = (ctx->GetU64(4) == ctx->GetU64(2));
                    ctx->SetS32(2, 2);
                    if (branch14)
                    {
                        ctx->SetS32(2, 49);
                        ctx->SetS32(3, 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                    }
                    else
                    {
                        // Register 2 was reloaded with 2 just above, so this compare matches value
                        // 2. The pair is then written straight to sp+112/sp+116.
                        bool branch15 = (ctx->GetU64(4) == ctx->GetU64(2));
                        ctx->SetS32(2, 48);
                        if (branch15)
                        {
                            ctx->SetS32(3, 4);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 116u), ctx->GetU32(3));
                        }
                    }
                }
            }
            else
            {
                // When +888 is zero, the first value is 50, or 58 when +884 equals 1. The second
                // value is 2.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 884u)));
                ctx->SetS32(2, 1);
                bool branch16 = (ctx->GetU64(3) != ctx->GetU64(2));
                ctx->SetS32(2, 50);
                if (!branch16)
                {
                    ctx->SetS32(2, 58);
                }

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetU32(2));
                ctx->SetS32(2, 2);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(2));
            }

            // The third block repeats the second with fresh reads of +24, +28 and sp+116. Register
            // 22 keeps 5242880, and sp+20 becomes 5242880 + 10072 = 5252952.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28u)));
            ctx->SetS32(2, 5242880);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
            ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 116u)));
            ctx->SetS32(2, (ctx->GetS32(2) + 10072));
            long product2 = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(int)product2;
            ctx->HI = (ulong)(int)(product2 >> 32);
            ctx->SetS32(3, (int)product2);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 112u)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), ctx->GetU32(2));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            // The first value of the pair just set from +888 is saved at +900.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 900u), ctx->GetU32(4));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            long product3 = (long)ctx->GetS32(3) * (long)ctx->GetS32(6);
            ctx->LO = (ulong)(int)product3;
            ctx->HI = (ulong)(int)(product3 >> 32);
            ctx->SetS32(3, (int)product3);
            ctx->SetU64(31, 4302488u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(3));
            // The result is stored at +848. Its second word, shifted right by 13, goes to +868 a
            // few steps later.
            sub_0042CD98(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 848u), ctx->GetU32(2));
            // The fourth block has sp+0 = 327680 | 40960 = 368640, since the two values share no
            // set bits, and sp+20 = 5242880 + 10088 = 5252968.
            ctx->SetS32(4, 327680);
            ctx->SetS32(6, 5242880);
            ctx->SetU64(4, (ctx->GetU64(4) | 40960u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
            ctx->SetS32(6, (ctx->GetS32(6) + 10088));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(4));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), ctx->GetU32(6));
            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 13);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, 4302540u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 868u), ctx->GetU32(3));
            // The result goes to +852. Its second word, shifted right by 13, is stored at +872.
            sub_0042CD98(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 852u), ctx->GetU32(2));
            // The fifth block has sp+0 = 720896 | 24576 = 745472 and sp+20 = 5242880 + 10112 =
            // 5252992.
            ctx->SetS32(5, 720896);
            ctx->SetS32(6, 5242880);
            ctx->SetU64(5, (ctx->GetU64(5) | 24576u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
            ctx->SetS32(6, (ctx->GetS32(6) + 10112));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(5));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 13);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 872u), ctx->GetU32(3));
            ctx->SetU64(31, 4302592u);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_0042CD98(ctx, ram);
            // The result goes to +856. Here the second word is shifted right by 8 instead of 13
            // and is stored at +876.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 856u), ctx->GetU32(2));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 8);
            ctx->SetU64(31, 4302616u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 876u), ctx->GetU32(3));
            sub_004388C8(ctx, ram);
            {
                // The entry flag is tested again. If it is nonzero, five helpers run in a fixed
                // order with whatever arguments the registers still hold. Both paths set register
                // 2 to 5242880 for the read below.
                bool branch17 = (ctx->GetU64(20) != ctx->GetU64(0));
                if (!branch17)
                {
                    ctx->SetS32(2, 5242880);
                }
                else
                {
                    ctx->SetU64(31, 4302632u);
                    sub_004791F0(ctx, ram);
                    ctx->SetU64(31, 4302640u);
                    sub_00479228(ctx, ram);
                    ctx->SetU64(31, 4302648u);
                    sub_00479010(ctx, ram);
                    ctx->SetU64(31, 4302656u);
                    sub_004790F0(ctx, ram);
                    ctx->SetU64(31, 4302664u);
                    sub_004791C0(ctx, ram);
                    ctx->SetS32(2, 5242880);
                }
            }

            ctx->SetS32(4, 1);
            // The word at 5242880 + 1592 is compared with 1. It selects 512 on a match and 448
            // otherwise, and the choice is stored at +924.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 1592u)));
            bool branch18 = (ctx->GetU64(3) != ctx->GetU64(4));
            ctx->SetS32(2, 448);
            if (!branch18)
            {
                ctx->SetS32(2, 512);
            }

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 924u), ctx->GetU32(2));
            // sub_004779B0 receives sp+32 as its first argument. The next three are the signed low
            // halfwords at +892, +24 and +924, and registers 8 and 9 are zero. The 40 bytes from
            // sp+32 are copied out afterwards.
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 24u)));
            ctx->SetS32(4, (ctx->GetS32(29) + 32));
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 924u)));
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 892u)));
            ctx->SetU64(31, 4302720u);
            ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004779B0(ctx, ram);
            // The record is written at 5832704 + 28592 = 5861296, and register 5 keeps that
            // address. Each paired left/right load and store moves 8 bytes at any alignment.
            ctx->SetS32(3, 5832704);
            ctx->SetS32(2, 128);
            ctx->SetS32(8, (ctx->GetS32(3) + 28592));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 39u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 32u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(8) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(8));
            ctx->SetS32(5, (ctx->GetS32(3) + 28592));
            // Byte 1 of the record is set to 128. The first doubleword is then read back and ORed
            // with 1 and 2, which sets its two lowest bits.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 1u, (byte)ctx->GetU32(2));
            ctx->SetS32(4, 1);
            ctx->SetS32(6, 2);
            // Building the mask in register 10 gives ones at bits 0..42 and 54..63 and zeros at
            // bits 43..53. Register 9 becomes 32768 << 28, the single bit 43. Register 7 has zeros
            // only at bits 44..54, and register 8 (-512) clears bits 0..8.
            ctx->SetU64(10, (ctx->GetU64(0) | 65472u));
            ctx->SetU64(10, (ctx->GetU64(10) << 21));
            ctx->SetU64(10, (ctx->GetU64(10) | 65535u));
            ctx->SetU64(10, (ctx->GetU64(10) << 16));
            ctx->SetU64(10, (ctx->GetU64(10) | 65535u));
            ctx->SetU64(10, (ctx->GetU64(10) << 11));
            ctx->SetU64(10, (ctx->GetU64(10) | 2047u));
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(3) + 28592u)));
            ctx->SetU64(9, (ctx->GetU64(0) | 32768u));
            ctx->SetU64(9, (ctx->GetU64(9) << 28));
            ctx->SetU64(7, (ctx->GetU64(0) | 65408u));
            ctx->SetU64(7, (ctx->GetU64(7) << 20));
            ctx->SetU64(7, (ctx->GetU64(7) | 65535u));
            ctx->SetU64(7, (ctx->GetU64(7) << 16));
            ctx->SetU64(7, (ctx->GetU64(7) | 65535u));
            ctx->SetU64(7, (ctx->GetU64(7) << 12));
            ctx->SetU64(7, (ctx->GetU64(7) | 4095u));
            ctx->SetS32(8, -512);
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(4)));
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(6)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(3) + 28592u), ctx->GetU64(2));
            // The copies go buf+8 from sp+40, buf+40 from sp+48, buf+48 from sp+56, and buf+16
            // from sp+48 again.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 47u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 40u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 15u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 8u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 47u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 40u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 63u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 56u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 48u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 16u);
            // In buf+16 the 11-bit field at bits 43..53 is cleared and then set to 1.
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(5) + 16u)));
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(10)));
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(9)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(5) + 16u), ctx->GetU64(2));
            // buf+24 is copied from sp+56. Its 11-bit field at bits 44..54 is decremented modulo
            // 2048, so 5 becomes 4 and 0 wraps to 2047, while the other bits are kept.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 63u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 56u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 31u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 24u);
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(5) + 24u)));
            ctx->SetU64(2, (ctx->GetU64(3) >> 44));
            ctx->SetU64(2, (ctx->GetU64(2) & 2047u));
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(7)));
            ctx->SetS32(2, (ctx->GetS32(2) + -1));
            ctx->SetU64(2, (ctx->GetU64(2) & 2047u));
            ctx->SetU64(2, (ctx->GetU64(2) << 44));
            ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(2)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(5) + 24u), ctx->GetU64(3));
            // Register 7 is free to reuse here, since its mask was last needed just above. buf+32
            // receives sp+64.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 71u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 64u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(5) + 32u);
            // The low 9 bits of +860 replace the low 9 bits of buf+40 and of buf+16. For example,
            // +860 = 35 puts 35 in both.
            ctx->SetZ32(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 860u)));
            ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(5) + 40u)));
            ctx->SetU64(2, (ctx->GetU64(2) & 511u));
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(5) + 16u)));
            ctx->SetU64(4, (ctx->GetU64(4) & ctx->GetU64(8)));
            ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(2)));
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(8)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(5) + 40u), ctx->GetU64(4));
            ctx->SetZ32(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 860u)));
            ctx->SetU64(2, (ctx->GetU64(2) & 511u));
            ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(2)));
            // buf+16 is masked again with registers 10 and 9, so its bits 43..53 field still ends
            // at 1.
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(10)));
            ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(9)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(5) + 16u), ctx->GetU64(3));
            // Each slot from +904 to +916 that is nonzero goes to sub_00405FD8 together with the
            // object pointer. The slots are refilled below by the indirect calls. Every block
            // loads the next slot, and the last one loads +880.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 904u)));
            {
                bool branch19 = (ctx->GetU64(5) == ctx->GetU64(0));
                if (branch19)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 908u)));
                }
                else
                {
                    ctx->SetU64(31, 4303072u);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00405FD8(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 908u)));
                }
            }

            {
                bool branch20 = (ctx->GetU64(5) == ctx->GetU64(0));
                if (branch20)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 912u)));
                }
                else
                {
                    ctx->SetU64(31, 4303092u);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00405FD8(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 912u)));
                }
            }

            {
                bool branch21 = (ctx->GetU64(5) == ctx->GetU64(0));
                if (branch21)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 916u)));
                }
                else
                {
                    ctx->SetU64(31, 4303112u);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00405FD8(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 916u)));
                }
            }

            {
                bool branch22 = (ctx->GetU64(5) == ctx->GetU64(0));
                if (branch22)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 880u)));
                }
                else
                {
                    ctx->SetU64(31, 4303132u);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00405FD8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 880u)));
                }
            }

            // As with the first table, a mode of -1 at +880 falls back to +884.
            ctx->SetS32(2, -1);
            {
                bool branch23 = (ctx->GetU64(3) == ctx->GetU64(2));
                if (branch23)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 884u)));
                }
            }

            ctx->SetS32(3, (ctx->GetS32(3) + 1));
            ctx->SetU64(2, (ctx->GetU64(3) < 5ul ? 1ul : 0ul));
            bool branch24 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5242880);
            if (!branch24)
            {
                // The entry address is 5242880 + 10192 + index*4 = 5253072 + index*4. Indices of 5
                // or more skip the table and leave the pair unchanged.
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, (ctx->GetS32(2) + 10192));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint indirectTarget2 = ctx->GetU32(4);
                // The targets give the same pairs as the earlier tables and write through
                // registers 18 and 16.
                switch (indirectTarget2)
                {
                    case 4303188u:
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 888u)));
                        ctx->SetS32(2, 1);
                        ctx->SetS32(2, 10);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                        ctx->SetS32(2, 2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        break;
                    case 4303204u:
                        ctx->SetS32(2, 1);
                        ctx->SetS32(3, 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                        break;
                    case 4303212u:
                        ctx->SetS32(2, 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        break;
                    case 4303224u:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 888u)));
                        ctx->SetS32(3, 1);
                        if (ctx->GetU64(2) != ctx->GetU64(3))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 884u)));
                            bool branch25 = (ctx->GetU64(2) != ctx->GetU64(3));
                            ctx->SetS32(2, 50);
                            if (!branch25)
                            {
                                ctx->SetS32(2, 58);
                            }

                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                            ctx->SetS32(2, 2);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        }
                        else
                        {
                            ctx->SetS32(2, 49);
                            ctx->SetS32(3, 4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                        }

                        break;
                    default:
                        // Any other target leaves through the dispatcher without restoring the
                        // frame.
                        RuntimeDispatcher.JumpIndirect(indirectTarget2, ctx, ram);
                        return;
                }
            }

            // A descriptor is built at sp+80. Its final state is: +80 and +84 zero, +88 = 4352,
            // halfwords +96 and +98 = 512, +100 and +102 zero, bytes +104 = 1, +105 = 0 and +107 =
            // 0, and +108 = 5252912. Register 20 now holds sp+80.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88u), ctx->GetU32(0));
            ctx->SetS32(5, (ctx->GetS32(29) + 80));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU32(0));
            ctx->SetS32(3, 64);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 84u), ctx->GetU32(0));
            ctx->SetS32(2, 1);
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 16u), (ushort)ctx->GetU32(3));
            ctx->SetS32(4, 32);
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(5) + 18u), (ushort)ctx->GetU32(3));
            ctx->SetS32(6, 512);
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5) + 24u), (byte)ctx->GetU32(2));
            ctx->SetS32(7, (ctx->GetS32(21) + 10032));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 105u), (byte)ctx->GetU32(0));
            ctx->SetS32(3, 4352);
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5) + 26u), (byte)ctx->GetU32(4));
            ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 98u), (ushort)ctx->GetU32(6));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 116u)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 108u), ctx->GetU32(7));
            // Byte +106 ends as the low byte of sp+116 shifted left by 3. A value of 4 gives 32
            // and 2 gives 16, and this is the value left after the earlier store of 32.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 107u), (byte)ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 106u), (byte)ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 100u), (ushort)ctx->GetU32(0));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 102u), (ushort)ctx->GetU32(0));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 96u), (ushort)ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88u), ctx->GetU32(3));
            // The first word of the object points to a table. The signed halfword at +200 in it is
            // added to the object address to form the first argument, and the word at +204 is the
            // call target. The second argument is sp+80, and the result is stored at +904.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 200u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 204u)));
            uint indirectTarget3 = ctx->GetU32(2);
            ctx->SetU64(31, 4303408u);
            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(indirectTarget3, ctx, ram);
            // The next table is indexed by +884 plus 1, with no -1 fallback, at 5242880 + 10224 =
            // 5253104.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 884u)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 904u), ctx->GetU32(2));
            ctx->SetS32(3, (ctx->GetS32(3) + 1));
            ctx->SetU64(2, (ctx->GetU64(3) < 5ul ? 1ul : 0ul));
            bool branch26 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5242880);
            if (!branch26)
            {
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, (ctx->GetS32(2) + 10224));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint indirectTarget4 = ctx->GetU32(4);
                switch (indirectTarget4)
                {
                    case 4303456u:
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 888u)));
                        ctx->SetS32(2, 1);
                        ctx->SetS32(2, 10);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                        ctx->SetS32(2, 2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        break;
                    case 4303472u:
                        ctx->SetS32(2, 1);
                        ctx->SetS32(3, 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                        break;
                    case 4303480u:
                        ctx->SetS32(2, 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        break;
                    case 4303492u:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 888u)));
                        ctx->SetS32(3, 1);
                        if (ctx->GetU64(2) != ctx->GetU64(3))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 884u)));
                            bool branch27 = (ctx->GetU64(2) != ctx->GetU64(3));
                            ctx->SetS32(2, 50);
                            if (!branch27)
                            {
                                ctx->SetS32(2, 58);
                            }

                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                            ctx->SetS32(2, 2);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        }
                        else
                        {
                            ctx->SetS32(2, 49);
                            ctx->SetS32(3, 4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                        }

                        break;
                    default:
                        RuntimeDispatcher.JumpIndirect(indirectTarget4, ctx, ram);
                        return;
                }
            }

            // Before the second indirect call, +108 becomes 5242880 + 10056 = 5252936 and +106 is
            // refreshed from sp+116. The result is stored at +908.
            ctx->SetS32(2, (ctx->GetS32(23) + 10056));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 116u)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 108u), ctx->GetU32(2));
            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 106u), (byte)ctx->GetU32(3));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 200u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 204u)));
            uint indirectTarget5 = ctx->GetU32(2);
            ctx->SetU64(31, 4303596u);
            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(indirectTarget5, ctx, ram);
            // The pair is chosen from +888 by the same mapping as before. Register 16 still points
            // at sp+116 in the zero branch, where it is written through.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 888u)));
            {
                bool branch28 = (ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 908u), ctx->GetU32(2));
                if (!branch28)
                {
                    bool branch29 = (ctx->GetS64(3) > 0L);
                    ctx->SetS32(2, 1);
                    if (!branch29)
                    {
                        ctx->SetS32(2, -1);
                        bool branch30 = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(2, 49);
                        if (branch30)
                        {
                            ctx->SetS32(3, 4);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(3));
                        }
                    }
                    else
                    {
                        bool branch31 = (ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(2, 2);
                        if (branch31)
                        {
                            ctx->SetS32(2, 49);
                            ctx->SetS32(3, 4);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(3));
                        }
                        else
                        {
                            bool branch32 = (ctx->GetU64(3) == ctx->GetU64(2));
                            // Register 16 is reused to hold 5252952, so it no longer addresses
                            // sp+116. It gets the same value on every path below.
                            ctx->SetS32(16, (ctx->GetS32(22) + 10072));
                            if (branch32)
                            {
                                ctx->SetS32(2, 48);
                                ctx->SetS32(3, 4);
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 116u), ctx->GetU32(3));
                            }
                        }
                    }
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 884u)));
                    ctx->SetS32(2, 1);
                    bool branch33 = (ctx->GetU64(3) != ctx->GetU64(2));
                    ctx->SetS32(2, 50);
                    if (!branch33)
                    {
                        ctx->SetS32(2, 58);
                    }

                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetU32(2));
                    ctx->SetS32(2, 2);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(2));
                }
            }

            // The third call uses +108 = 5252952 and a refreshed +106. Register 18 is reused as a
            // counter set to 19, and the result is stored at +916.
            ctx->SetS32(16, (ctx->GetS32(22) + 10072));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 116u)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 108u), ctx->GetU32(16));
            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
            ctx->SetS32(18, 19);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 106u), (byte)ctx->GetU32(2));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 200u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 204u)));
            uint indirectTarget6 = ctx->GetU32(2);
            ctx->SetU64(31, 4303780u);
            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(indirectTarget6, ctx, ram);
            // The fourth call changes byte +104 to 5 and keeps +108 = 5252952. Its result is
            // stored at +912.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 108u), ctx->GetU32(16));
            ctx->SetS32(3, 5);
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 104u), (byte)ctx->GetU32(3));
            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 916u), ctx->GetU32(2));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 200u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 204u)));
            uint indirectTarget7 = ctx->GetU32(2);
            ctx->SetU64(31, 4303820u);
            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(indirectTarget7, ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 912u), ctx->GetU32(2));
            // sub_00438110 is called four times. Register 4 is slot +904, +908, +912 or +916.
            // Register 5 is the second word of the object at +840, +844, +848 or +848, shifted
            // right by 8. Register 6 is +24, and register 7 is +924 for the first call and +28 for
            // the others.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 840u)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 904u)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 924u)));
            ctx->SetU64(31, 4303852u);
            ctx->SetS32(5, (int)ctx->GetU32(5) >>> 8);
            sub_00438110(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 844u)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 908u)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28u)));
            ctx->SetU64(31, 4303880u);
            ctx->SetS32(5, (int)ctx->GetU32(5) >>> 8);
            sub_00438110(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 848u)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 912u)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28u)));
            ctx->SetU64(31, 4303908u);
            ctx->SetS32(5, (int)ctx->GetU32(5) >>> 8);
            sub_00438110(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 848u)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 916u)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28u)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
            ctx->SetU64(31, 4303936u);
            ctx->SetS32(5, (int)ctx->GetU32(5) >>> 8);
            sub_00438110(ctx, ram);
            // sub_004827E0 is called with 0, and register 4 is zeroed for the loop.
            ctx->SetU64(31, 4303944u);
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004827E0(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            // The counter is decremented before each call and tested after it. It runs from 18
            // down to -1, which makes 20 calls to sub_00478020 with 0.
            while (true)
            {
                ctx->SetU64(31, 4303960u);
                ctx->SetS32(18, (ctx->GetS32(18) + -1));
                sub_00478020(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                bool branch34 = (ctx->GetS64(18) >= 0L);
                if (!branch34)
                {
                    break;
                }
            }

            // sub_00438980 gets object+736. Registers 16 to 23 and r31 are then reloaded from
            // their frame slots, and the 272 bytes are released before OnReturn receives the
            // restored r31.
            ctx->SetU64(31, 4303984u);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00438980(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 256u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 224u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 128u)));
            ctx->SetS32(29, (ctx->GetS32(29) + 272));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
