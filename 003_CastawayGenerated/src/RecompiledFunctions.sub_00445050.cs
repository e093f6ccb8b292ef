/*
 * Binary search over a table of records for the one whose address range holds the unsigned key in
 * register 7; it returns that record's index in register 2, or -1 if none matches. Register 4
 * holds the table object, whose word at +0x14 is the base of the records, and record i sits at
 * base + i*0x14. Registers 5 and 6 are the inclusive low and high indices. A record's range starts
 * at its word +0x1C and spans count (+0x28, taken as 1 when zero) times size (+0x24), with an
 * exclusive end.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // ---- 0x445050 ----
    public static void sub_00445050(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over this entry address, the body is skipped entirely.
        if (RuntimeDispatcher.CheckEntry(0x445050, ctx, ram))
            return;
        // Working copies of the arguments: r13 keeps the table object, and r11 and r12 become the
        // moving low and high bounds that the loop narrows.
        ctx->SetU64(13, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(11, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(12, ctx->GetU64(6) + ctx->GetU64(0));
        bool notFound = false;
        while (true)
        {
            // A negative high-minus-low means the bounds have crossed, so the search ends with no
            // match.
            ctx->SetS32(3, ctx->GetS32(12) - ctx->GetS32(11));
            if (ctx->GetS64(3) < 0)
            {
                notFound = true;
                break;
            }
            bool rangeNonEmpty = ctx->GetU64(3) != ctx->GetU64(0);
            // The sign bit of the difference is added before the halving shift below so that it
            // rounds toward zero; the difference is nonnegative here, so it adds 0.
            ctx->SetS32(2, (int)ctx->GetU32(3) >>> 31);
            if (!rangeNonEmpty)
            {
                // Only one candidate is left (low equals high). It is tested directly, without the
                // backward scan used for a zero start, so a zero start here fails the search.
                ctx->SetS32(3, 0x14);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(13) + 0x14)));
                {
                    long prod = (long)ctx->GetS32(11) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)prod;
                    ctx->HI = (ulong)(int)(prod >> 32);
                    ctx->SetS32(4, (int)prod);
                }
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x1C)));
                bool startIsZero = ctx->GetU64(8) == ctx->GetU64(0);
                // Unsigned compare: a key below the record's start means no match.
                ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(8) ? 1UL : 0UL);
                if (startIsZero)
                {
                    notFound = true;
                    break;
                }
                bool notBelowStart = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
                if (!notBelowStart)
                {
                    notFound = true;
                    break;
                }
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x28)));
                ctx->SetS32(5, 1);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0x24)));
                // A zero count counts as 1, so count 0 with size 0x40 gives a span of 0x40.
                if (ctx->GetU64(3) == 0UL)
                    ctx->SetU64(3, ctx->GetU64(5));
                {
                    long prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(6);
                    ctx->LO = (ulong)(int)prod;
                    ctx->HI = (ulong)(int)(prod >> 32);
                    ctx->SetS32(4, (int)prod);
                }
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(8));
                // A hit needs key < start + count*size, so the end is exclusive; on a hit r2 gets
                // the low index.
                ctx->SetU64(3, ctx->GetU64(7) < ctx->GetU64(3) ? 1UL : 0UL);
                bool inRange = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(11) + ctx->GetU64(0));
                if (!inRange)
                    notFound = true;
                break;
            }

            ctx->SetS32(4, 0x14);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            // Midpoint is low + (high-low)/2; for example, low 2 and high 7 give 2 + (5>>1) = 4.
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(13) + 0x14)));
            ctx->SetS32(9, ctx->GetS32(11) + ctx->GetS32(2));
            {
                long prod = (long)ctx->GetS32(9) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)prod;
                ctx->HI = (ulong)(int)(prod >> 32);
                ctx->SetS32(4, (int)prod);
            }
            ctx->SetU64(10, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x1C)));
            bool midStartNonZero = ctx->GetU64(8) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(8) ? 1UL : 0UL);
            if (!midStartNonZero)
            {
                // When the midpoint's start is zero, the code looks backward for the nearest
                // earlier record with a nonzero start. At index 0 there is none, so r2 stays 0
                // from the compare above and the start stays 0.
                bool atFirst = ctx->GetS64(9) <= 0;
                ctx->SetS32(4, ctx->GetS32(9) + -1);
                if (!atFirst)
                {
                    ctx->SetS32(2, 0x14);
                    {
                        long prod = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)prod;
                        ctx->HI = (ulong)(int)(prod >> 32);
                        ctx->SetS32(2, (int)prod);
                    }
                    // r3 addresses the start word of record mid-1 and r5 holds that record's
                    // offset; both step back by 0x14 on each pass.
                    ctx->SetS32(3, ctx->GetS32(2) + 0x1C);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(10));
                    bool more;
                    do
                    {
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        bool prevStartNonZero = ctx->GetU64(8) != ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                        if (prevStartNonZero)
                        {
                            // The end of that earlier record (start + count*size, zero count taken
                            // as 1) becomes the midpoint's effective start. If no earlier record
                            // has a nonzero start, r8 stays 0.
                            ctx->SetS32(3, ctx->GetS32(10) + ctx->GetS32(5));
                            ctx->SetS32(4, 1);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x28)));
                            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0x24)));
                            if (ctx->GetU64(2) == 0UL)
                                ctx->SetU64(2, ctx->GetU64(4));
                            {
                                long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                                ctx->LO = (ulong)(int)prod;
                                ctx->HI = (ulong)(int)(prod >> 32);
                                ctx->SetS32(4, (int)prod);
                            }
                            ctx->SetS32(8, ctx->GetS32(4) + ctx->GetS32(8));
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + -0x14);
                        ctx->SetS32(5, ctx->GetS32(5) + -0x14);
                        // The scan continues only while the index just examined is above 0.
                        more = ctx->GetS64(2) > 0;
                        ctx->SetS32(4, ctx->GetS32(4) + -1);
                    } while (more);
                    ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(8) ? 1UL : 0UL);
                }
            }
            // A key below the midpoint's effective start sends the search to the lower half.
            bool notBelow = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 0x14);
            if (!notBelow)
            {
                ctx->SetS32(12, ctx->GetS32(9) + -1);
                continue;
            }
            ctx->SetS32(6, 1);
            {
                long prod = (long)ctx->GetS32(9) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)prod;
                ctx->HI = (ulong)(int)(prod >> 32);
                ctx->SetS32(3, (int)prod);
            }
            ctx->SetS32(4, ctx->GetS32(10) + ctx->GetS32(3));
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0x28)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x24)));
            // The same zero-count rule applies; the end is the effective start plus count*size.
            if (ctx->GetU64(2) == 0UL)
                ctx->SetU64(2, ctx->GetU64(6));
            {
                long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
                ctx->LO = (ulong)(int)prod;
                ctx->HI = (ulong)(int)(prod >> 32);
                ctx->SetS32(3, (int)prod);
            }
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(8));
            ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(2) ? 1UL : 0UL);
            // On a hit, r2 is loaded with the midpoint index before the loop exits.
            bool hit = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(9) + ctx->GetU64(0));
            if (hit)
                break;
            // The key is at or past the midpoint's end, so the search moves to the upper half.
            ctx->SetS32(11, ctx->GetS32(9) + 1);
        }
        if (notFound)
            ctx->SetS32(2, -1);
        // Returns to the address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
