/*
 * Walks two linked lists reached through the structure in the second argument, between two calls
 * to sub_003DD0C0 (first on the first argument plus 80, then on that structure itself). For each
 * node of the first list, when the third argument is nonzero, it orders the node's two floats into
 * a low and a high bound. It then calls sub_003DCF30 for each 80-byte element whose integer at
 * +68, taken as a float, falls in that range and differs from the float at +88 of the object the
 * node points to. Next it stores the node's +8 float into that +88 slot. The second list is then
 * walked, calling sub_003C0480 with each node's first word while the word at +8 of the structure
 * is nonzero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from 0x3EE158.</summary>
    public static unsafe void sub_003EE158(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the body is skipped, so no frame is
        // pushed.
        if (RuntimeDispatcher.CheckEntry(0x3EE158, ctx, ram)) return;
        // Pushes a 160-byte frame holding $16–$23 as 16-byte vectors at offsets 16–128, the return
        // address at 0, and $f21 and $f20 at 152 and 144; the epilogue reads back the same
        // offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        // Copies the arguments $4–$6 into $21–$23 so they survive the calls below; adding $0,
        // which is always zero, is a plain move.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        ctx->SetS32(4, ctx->GetS32(21) + 80);
        Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        Write32(ctx, ram, ctx->GetU32(29) + 152, ctx->GetFpuBits(21));
        // Sets the return address that the callee hands to RuntimeDispatcher.OnReturn when it
        // finishes.
        ctx->SetU64(31, 0x3EE19C);
        Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(20));
        sub_003DD0C0(ctx, ram);
        // $19 is the current node of the first list, starting from the word at +0 of the second
        // argument; a null head skips the whole list.
        ctx->SetS32(19, (int)Read32(ctx, ram, ctx->GetU32(22) + 0));
        if (ctx->GetU64(19) != ctx->GetU64(0))
        {
            do
            {
                // A zero third argument skips only the range scan, while the +88 update below
                // still runs for every node.
                bool skipRange = ctx->GetU64(23) == ctx->GetU64(0);
                ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(19) + 0));
                if (!skipRange)
                {
                    ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(17) + 4));
                    ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 8));
                    // Orders the bounds so $f21 is low and $f20 is high: with 5.0 at +4 and 2.0 at
                    // +8, the test 5.0 <= 2.0 fails and the else branch gives $f21 = 2.0 and $f20
                    // = 5.0.
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1] /* $f1 */, ctx->F[0] /* $f0 */);
                    ctx->SetFpuBits(21, ctx->GetFpuBits(1));
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                    }
                    else
                    {
                        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(20, ctx->GetFpuBits(1));
                    }
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 0));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 140));
                    // $20 points to a descriptor whose word +0 is the base of an element array and
                    // whose word +4 is the element count.
                    ctx->SetS32(20, ctx->GetS32(3) + 164);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 4));
                    // A count of zero, or one that is negative as a signed value, skips the scan.
                    if (ctx->GetS64(2) /* v0 */ > 0L)
                    {
                        // $16 counts down the remaining elements and $18 is the byte offset of the
                        // current one; a count of 3 visits offsets 0, 80 and 160.
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        bool more;
                        do
                        {
                            // The array base is reread for every element, and $5 is left as the
                            // element address for the call below.
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(20) + 0));
                            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(18));
                            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(5) + 68));
                            ctx->F[1] /* $f1 */ = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                            // Only values with low <= value <= high are handled; with bounds 2.0
                            // and 5.0, an element holding integer 3 becomes 3.0 and passes both
                            // tests.
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21] /* $f21 */, ctx->F[1] /* $f1 */);
                            if (!ctx->Cop1Condition)
                            {
                                ctx->SetS32(16, ctx->GetS32(16) + -1);
                            }
                            else
                            {
                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1] /* $f1 */, ctx->F[20] /* $f20 */);
                                if (!ctx->Cop1Condition)
                                {
                                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 0));
                                    ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 88));
                                    // Values equal to the float at +88 are skipped, and since that
                                    // slot takes the node's +8 float after the scan, a value that
                                    // matches it does not trigger the call.
                                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1] /* $f1 */, ctx->F[0] /* $f0 */);
                                    if (ctx->Cop1Condition)
                                    {
                                        ctx->SetS32(16, ctx->GetS32(16) + -1);
                                    }
                                    else
                                    {
                                        ctx->SetU64(31, 0x3EE248);
                                        // $4 is rebuilt before each call from $21, which calls
                                        // preserve, because argument registers are not preserved.
                                        ctx->SetS32(4, ctx->GetS32(21) + 80);
                                        sub_003DCF30(ctx, ram);
                                        ctx->SetS32(16, ctx->GetS32(16) + -1);
                                    }
                                }
                            }
                            // The loop tests $16 after its decrement, so it runs exactly the count
                            // read from +4.
                            more = ctx->GetU64(16) /* s0 */ != ctx->GetU64(0);
                            ctx->SetS32(18, ctx->GetS32(18) + 80);
                        } while (more);
                    }
                }
                // Runs for every node, scanned or not, and $19 then moves to the next node through
                // the word at +8.
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 0));
                Write32(ctx, ram, ctx->GetU32(2) + 88, ctx->GetFpuBits(0));
                ctx->SetS32(19, (int)Read32(ctx, ram, ctx->GetU32(19) + 8));
            } while (ctx->GetU64(19) != ctx->GetU64(0));
        }
        // In the second list, each node holds a value at +0 and the next link at +4.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(22) + 4));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(22) + 8));
            while (true)
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 0));
                // The gate word at +8 of the structure is reread for every node, so a change to it
                // takes effect on the next node.
                bool noHandler = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(3) + 4));
                if (!noHandler)
                {
                    ctx->SetU64(31, 0x3EE294);
                    sub_003C0480(ctx, ram);
                }
                ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(22) + 8));
            }
        }
        ctx->SetU64(31, 0x3EE2A8);
        // This second sub_003DD0C0 call takes the structure itself rather than the +80 address
        // used on entry.
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        // Restores the saved registers, pops the 160 bytes and returns through
        // RuntimeDispatcher.OnReturn with the restored return address.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetFpuBits(21, Read32(ctx, ram, ctx->GetU32(29) + 152));
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
