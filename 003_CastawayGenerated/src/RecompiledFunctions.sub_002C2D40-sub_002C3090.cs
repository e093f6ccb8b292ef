/*
 * Both methods work on a CpuContext register file and a byte array of emulated memory. They follow
 * the MIPS calling convention: arguments go in registers 4 to 8, results come back in register 2,
 * register 29 is the stack pointer and register 31 holds the return link. sub_002C2D40 takes an
 * object in r4 and a second value in r5 and obtains a block from sub_00344028. It tests r5 with
 * sub_0047C808 against up to three table addresses to choose one of four paths that feed that
 * block through sub_003DFCA0. It then requests a second block, sized from a later result, and
 * returns it. sub_002C3090 acts on its object only when the word at offset 352 is nonzero. Each
 * method saves the registers it reuses in its own frame, restores them, and ends by passing
 * register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from 0x002C2D40
    /// </summary>
    public static unsafe void sub_002C2D40(CpuContext* ctx, byte* ram)
    {
        // RuntimeDispatcher entry point check
        if (RuntimeDispatcher.CheckEntry(0x002C2D40u, ctx, ram)) return;

        // Reserves a 128-byte frame by moving register 29 down. Saved registers occupy offsets 48
        // to 127, and the address at offset 0 is a local object passed as r4 to sub_00261588 and
        // the calls that follow it.
        ctx->SetS32(29, ctx->GetS32(29) + (int)(-128));
        // Saves registers 16 to 19 as full 128-bit values, with register 31 below them, because
        // they are reused across calls; all five are reloaded from the same offsets at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        // Adding register 0, which MIPS fixes at zero, copies a register. r17 keeps the first
        // argument, used as a base with offsets such as 140, 336 and 456, and r16, set a few lines
        // later, keeps the second argument for the table tests.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 8192 is the argument to sub_00344028, whose result is moved into r19 and passed as the
        // first argument to sub_003DFCA0 and sub_003DFC40 on every path.
        ctx->SetS32(4, 8192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // Register 31 gets a fixed value before each call; the saved copy is reloaded at the end
        // and handed to RuntimeDispatcher.OnReturn.
        ctx->SetU64(31, (ulong)2895208);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00344028(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(unchecked((int)(5046272))));
        // Stores a zero halfword at the start of the block returned by sub_00344028.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(19), (ushort)((ushort)(ctx->GetU64(0) & 0xFFFF)));
        // First table address: 5046272 - 1184 = 5045088. The later tests use -1168 and -1152 from
        // the same base, so the three addresses lie 16 bytes apart.
        ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(-1184)));
        ctx->SetU64(31, (ulong)2895232);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        // The condition is captured before r4 is reloaded. A zero result selects the first path,
        // and the reloaded r4 is only consumed by the else path, which adds -1168 to it.
        bool cond_2c2d80 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (int)(unchecked((int)(5046272))));
        if (!cond_2c2d80)
        {
            // First path: sub_00261588 receives the frame-local object, which later calls in this
            // path also take as r4.
            ctx->SetU64(31, (ulong)2895248);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00261588(ctx, ram);
            // Reads the current entry of a word array at r17+240, indexed by the word at r17+336:
            // the index is shifted left by 2 (times 4) and added to r17, so an index of 3 reads
            // r17+252. That entry is passed to sub_002E0350.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 336)));
            ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 2));
            ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
            ctx->SetU64(31, (ulong)2895268);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 240)));
            sub_002E0350(ctx, ram);
            ctx->SetS32(3, (int)(unchecked((int)(5308416))));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // Reads the word at 5308416 + 20132. When it is zero, r3 stays at the 0 set just
            // below, so the next test depends on r16 alone.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20132)));
            bool cond_2c2dac = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond_2c2dac)
            {
                // Advances the loaded value by 540 and subtracts the words at +768 and +772 from
                // there (1308 and 1312 past it). r3 becomes 1 only when the second word exceeds
                // the first as signed values: 10 and 14 give 4 and r3 = 1, while equal words give
                // 0.
                ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)(540)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 768)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 772)));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                ctx->SetU64(3, (ctx->GetS64(0) < ctx->GetS64(3) ? 1UL : 0UL));
            }
            // The short path runs when sub_002E0350 returned zero or the difference was positive.
            // Both branches leave r18 = r17+456, which the shared tail below relies on.
            if (ctx->GetU64(16) == ctx->GetU64(0) || ctx->GetU64(3) != ctx->GetU64(0))
            {
                // sub_0025EB10 gets the frame object and r17+456.
                ctx->SetS32(16, (int)(ctx->GetS32(17) + (int)(456)));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)2895568);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0025EB10(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // sub_002E01E0 gets the entry from sub_002E0350 and the word at r17+140. A zero
                // result skips to the shared tail.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)2895340);
                ctx->SetS32(18, (int)(ctx->GetS32(17) + (int)(456)));
                sub_002E01E0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    // A zero word at the returned address also skips to the tail. r2 is preloaded
                    // with 5308416 for the load on the next line.
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    bool cond_2c2de8 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(2, 5308416);
                    if (!cond_2c2de8)
                    {
                        ctx->SetU64(31, (ulong)2895372);
                        // The offset 4294944388 wraps in 32-bit unsigned arithmetic, giving
                        // 5308416 - 22908 = 5285508.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388)));
                        sub_00255508(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // r17+144 goes to sub_002E0280 and is then stored as entry 0 of the
                            // array at r17+240. With the index at r17+336 cleared below, it
                            // becomes the entry the lookup above returns.
                            ctx->SetS32(16, (int)(ctx->GetS32(17) + (int)(144)));
                            ctx->SetU64(31, (ulong)2895476);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_002E0280(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 240, ctx->GetU32(16));
                            // r5 counts from 1 and the loop exits when it reaches 8, so it runs 7
                            // times. It zeroes array words 1 to 7 (offsets 244 to 268) and the
                            // words at offsets 276 to 300; offset 272 is cleared just above.
                            ctx->SetS32(5, (int)(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 272, ctx->GetU32(0));
                            ctx->SetS32(4, (int)(ctx->GetS32(17) + (int)(276)));
                            ctx->SetS32(3, (int)(ctx->GetS32(17) + (int)(244)));
                            bool cond_2c2e70;
                            do
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                                ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)(1)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)(4)));
                                ctx->SetU64(2, (ulong)((ctx->GetU64(5) < 8ul) ? 1UL : 0UL));
                                cond_2c2e70 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(4)));
                            } while (cond_2c2e70);
                            // Clears r17+140, r17+336 (the array index, making entry 0 current)
                            // and r17+136, then calls sub_0025EB10 with the frame object and
                            // r17+456.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140, ctx->GetU32(0));
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 336, ctx->GetU32(0));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, (ulong)2895548);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136, ctx->GetU32(0));
                            sub_0025EB10(ctx, ram);
                        }
                        else
                        {
                            // Passes the word at offset 236 of the pointer stored at r16 to
                            // sub_001DA268. A nonzero result sends the same word to sub_001D9F78,
                            // whose result becomes sub_0025EB10's second argument.
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                            ctx->SetU64(31, (ulong)2895392);
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236)));
                            sub_001DA268(ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                ctx->SetU64(31, (ulong)2895412);
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236)));
                                sub_001D9F78(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, (ulong)2895424);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_0025EB10(ctx, ram);
                            }
                            else
                            {
                                // Otherwise sub_002543B0 takes the word at r16. r5 defaults to 0
                                // and takes the word at the returned address only when that
                                // address is nonzero, then goes with the frame object to
                                // sub_00261738.
                                ctx->SetU64(31, (ulong)2895440);
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                sub_002543B0(ctx, ram);
                                bool cond_2c2e28 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                if (!cond_2c2e28)
                                {
                                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                }
                                ctx->SetU64(31, (ulong)2895460);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00261738(ctx, ram);
                            }
                        }
                    }
                }
            }
            // Shared tail of the first path: the result of sub_00261C50 on the frame object is
            // passed with the r19 block to sub_003DFCA0.
            ctx->SetU64(31, (ulong)2895580);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00261C50(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2895592);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            // The arguments are reversed compared with the earlier sub_0025EB10 calls: r4 is
            // r17+456 and r5 is the frame object.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2895604);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0025EB10(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2895788);
            // sub_00261698 gets the frame object and 2; the fourth path ends with the same call.
            ctx->SetS32(5, (int)(2));
            sub_00261698(ctx, ram);
        }
        else
        {
            // Second test, at 5046272 - 1168 = 5045104, against the saved second argument.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2895624);
            ctx->SetS32(4, ctx->GetS32(4) + (int)(-1168));
            sub_0047C808(ctx, ram);
            bool cond_2c2ee4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, (int)(unchecked((int)(5046272))));
            if (!cond_2c2ee4)
            {
                // sub_0034A810 gets r4 = 5308416 + 19760 = 5328176, r5 = 5046272 - 800 = 5045472
                // and r6 = 0. Its result is dereferenced only when nonzero.
                ctx->SetS32(4, (int)(unchecked((int)(5308416))));
                ctx->SetS32(5, (int)(unchecked((int)(5046272))));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)(-800)));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(19760)));
                ctx->SetU64(31, (ulong)2895656);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034A810(ctx, ram);
                bool cond_2c2efc = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_2c2efc)
                {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                }
                ctx->SetU64(31, (ulong)2895676);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003DFCA0(ctx, ram);
            }
            else
            {
                // Third test, at 5046272 - 1152 = 5045120. Nonzero leads to the sub_0047CBB0
                // check; zero leads to the frame-object path.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)2895696);
                ctx->SetS32(4, ctx->GetS32(4) + (int)(-1152));
                sub_0047C808(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // sub_0047CBB0 gets 5046272 - 816, the saved second argument and 4. Only a
                    // zero result continues.
                    ctx->SetS32(4, (int)(unchecked((int)(5046272))));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + (int)(-816));
                    ctx->SetU64(31, (ulong)2895812);
                    ctx->SetS32(6, (int)(4));
                    sub_0047CBB0(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, (ulong)2895828);
                        // sub_003E0188 receives the address four bytes past the saved second
                        // argument, and its result is kept in r18 for the bound check.
                        ctx->SetS32(4, (int)(ctx->GetS32(16) + (int)(4)));
                        sub_003E0188(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        // Same current-entry lookup as in the first path: the word at r17+240 + 4
                        // * (word at r17+336).
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 336)));
                        ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 2));
                        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                        ctx->SetU64(31, (ulong)2895852);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 240)));
                        sub_002E0350(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        if (ctx->GetU64(16) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, (ulong)2895872);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_002E0358(ctx, ram);
                            // Unsigned compare: work continues only when r18 is below
                            // sub_002E0358's result, so 3 and 5 pass but 5 and 5 do not. r5
                            // carries r18 into sub_002E01E0.
                            ctx->SetU64(2, (ulong)((ctx->GetU64(18) < ctx->GetU64(2)) ? 1UL : 0UL));
                            bool cond_2c2fe4 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            if (!cond_2c2fe4)
                            {
                                ctx->SetU64(31, (ulong)2895892);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_002E01E0(ctx, ram);
                                ctx->SetU64(31, (ulong)2895900);
                                // sub_00261C50 gets the address 68 bytes past sub_002E01E0's
                                // result.
                                ctx->SetS32(4, (int)(ctx->GetS32(2) + (int)(68)));
                                sub_00261C50(ctx, ram);
                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, (ulong)2895912);
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                sub_003DFCA0(ctx, ram);
                            }
                        }
                    }
                }
                else
                {
                    // r16 points 16 bytes into the frame. sub_003D6990 gets that address, 5046272
                    // - 1008 and the word at r17+460.
                    ctx->SetS32(16, ctx->GetS32(29) + 16);
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 460)));
                    ctx->SetS32(5, (int)(unchecked((int)(5046272))));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)2895728);
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)(-1008)));
                    sub_003D6990(ctx, ram);
                    ctx->SetU64(31, (ulong)2895736);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00261588(ctx, ram);
                    // The word at r17+460 is reread after both calls. The extra steps run only
                    // when it is positive as a signed value; zero or negative goes straight to
                    // sub_00261698.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 460)));
                    bool cond_2c2f4c = ctx->GetS64(3) <= 0L;
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    if (!cond_2c2f4c)
                    {
                        ctx->SetU64(31, (ulong)2895756);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        // r5 still holds the frame address plus 16 that was set before the test.
                        sub_00261FB8(ctx, ram);
                        ctx->SetU64(31, (ulong)2895764);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_00261C50(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)2895776);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_003DFCA0(ctx, ram);
                    }
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)2895788);
                    ctx->SetS32(5, (int)(2));
                    sub_00261698(ctx, ram);
                }
            }
        }
        // Every path reaches here: sub_003DFC40, sub_002753B8 and two more sub_003DFC40 calls on
        // the r19 block. Only the last call's result is used.
        ctx->SetU64(31, (ulong)2895920);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, (ulong)2895928);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, (ulong)2895936);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, (ulong)2895944);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        // Argument for a second sub_00344028 request: (result + 1) * 2, so a result of 10 gives
        // 22.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)(1)));
        ctx->SetU64(31, (ulong)2895956);
        ctx->SetS32(4, (int)((uint)ctx->GetS32(2) << 1));
        sub_00344028(ctx, ram);
        // The new block, kept in r16, receives the r19 block through sub_003DFCA0. The r19 block
        // then goes to sub_00344060, and the new block is returned in register 2.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)2895972);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31, (ulong)2895980);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00344060(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Reloads the saved registers from the offsets they were stored at and releases the
        // 128-byte frame before OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(128)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x002C3090
    /// </summary>
    public static unsafe void sub_002C3090(CpuContext* ctx, byte* ram)
    {
        // RuntimeDispatcher entry point check
        if (RuntimeDispatcher.CheckEntry(0x002C3090u, ctx, ram)) return;

        // Reserves an 80-byte frame, saving register 16 at offset 64 and register 31 at 48. r16
        // keeps the object from r4 for every call.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(-80)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero word at offset 352 skips everything. r2 is set to 5373952 either way, but only
        // the nonzero path uses it.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 352)));
        bool cond_2c30a4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(unchecked((int)(5373952))));
        if (!cond_2c30a4)
        {
            ctx->SetS32(5, (int)(unchecked((int)(5046272))));
            // sub_00306610 gets the word at 5373952 + 22284, 5046272 - 960 = 5045312, and zeros in
            // r6 to r8.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22284)));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2896072);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)(-960)));
            sub_00306610(ctx, ram);
            // sub_002E04C8 gets the object and 0, then the word at offset 356 is cleared before
            // sub_002E0478 runs on the object.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2896084);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002E04C8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 356, ctx->GetU32(0));
            ctx->SetU64(31, (ulong)2896096);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002E0478(ctx, ram);
            ctx->SetS32(2, (int)(unchecked((int)(5046272))));
            // The last call needs both the word at offset 0 and the word at offset 28 to be
            // nonzero. r5 is set to 5046272 - 1136 = 5045136 before either test.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            bool cond_2c30ec = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, (int)(ctx->GetS32(2) + (int)(-1136)));
            if (!cond_2c30ec)
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    // The low 16 bits of -1617756160 are zero, so ORing in 65396 leaves the low 32
                    // bits at -1617756160 + 65396 = -1617690764. r4 is the word at offset 28, r7
                    // the word at offset 124 and r8 zero.
                    ctx->SetS32(6, (int)(-1617756160));
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 65396ul));
                    ctx->SetU64(31, (ulong)2896144);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }
        }
        // Reloads register 16 and register 31 and releases the 80-byte frame before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(80)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
