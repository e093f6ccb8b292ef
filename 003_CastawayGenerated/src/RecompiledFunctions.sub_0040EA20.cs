/*
 * Rearranges an array of 12-byte records in emulated memory into a binary heap, ordered by a
 * comparison routine whose address the caller supplies. The arguments arrive in guest registers:
 * r4 holds the first record, r5 the end address and r6 the comparator. The comparator is invoked
 * through RuntimeDispatcher.CallIndirect with two record pointers in r4 and r5, and its result is
 * read from r2. For each parent index from the last one down to zero, the record is lifted into a
 * stack slot, its hole is driven down to a leaf by taking the preferred child, and the saved
 * record is then walked back up until the comparator stops it. Callee-saved registers and r31 are
 * spilled to a 208-byte frame first and reloaded before OnReturn hands control back.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// sub_0040EA20 @ 0x0040EA20
    /// </summary>
    public static void sub_0040EA20(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check returns true, the whole body is skipped, including the
        // frame setup.
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)4254240L), ctx, ram)) return;
        // Reserves a 208-byte frame: offsets 0 and 32 hold 12-byte record copies, 48 holds r31,
        // and 64 to 192 hold the 128-bit callee-saved registers restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)-208));
        // Together with the OR below, r2 becomes 0xAAAAAAAB, the multiplicative inverse of 3
        // modulo 2^32, so a 32-bit product can divide an exact multiple of 3 without a divide
        // instruction.
        ctx->SetS32(2, unchecked((int)2863267840L));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)128L), ctx->GetVec(20));
        ctx->SetU64(2, ctx->GetU64(2) | unchecked((ulong)43691L));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)96L), ctx->GetVec(22));
        // r5 becomes the byte length of the range, end minus start.
        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)64L), ctx->GetVec(30));
        {
            // The low word of length times the inverse equals length/3 when the length is a
            // multiple of 3. For example, 36 bytes gives 12, and the shift by 2 below gives 3
            // records; lengths that are not a multiple of 12 give unrelated counts.
            long p = unchecked((long)ctx->GetS32(5) * (long)ctx->GetS32(2));
            ctx->LO = unchecked((ulong)(int)p);
            ctx->HI = unchecked((ulong)(int)(p >> 32));
        }
        ctx->SetS32(5, ((int)(ctx->LO)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)192L), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)176L), ctx->GetVec(17));
        // r30 keeps the comparator address for every later indirect call.
        ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)160L), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)144L), ctx->GetVec(19));
        // r22 is the record count n, compared as a signed value from here on.
        ctx->SetS32(22, ctx->GetS32(5) >> 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)112L), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)80L), ctx->GetVec(23));
        // With fewer than two records the build is skipped, and only the frame is saved and
        // unwound.
        ctx->SetU64(2, (ctx->GetS64(22) < unchecked((long)2L) ? 1UL : 0U));
        bool _t5 = (ctx->GetU64(2) != ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)48L), ctx->GetU64(31));
        if (!_t5)
        {
            // r21 ends up as (n-2)/2, the last index that has a child, and r23 starts one record
            // past it. For example, n=5 gives 1+1=2, so r23=base+24, and then r21 becomes 1.
            ctx->SetS32(2, ctx->GetS32(22) + unchecked((int)-2));
            ctx->SetS32(2, ctx->GetS32(2) >> 1);
            ctx->SetS32(21, ctx->GetS32(2) + 1);
            ctx->SetS32(2, 3 << 2);
            {
                long p = unchecked((long)ctx->GetS32(21) * (long)ctx->GetS32(2));
                ctx->LO = unchecked((ulong)(int)p);
                ctx->HI = unchecked((ulong)(int)(p >> 32));
            }
            ctx->SetS32(2, ((int)(ctx->LO)));
            ctx->SetS32(23, ctx->GetS32(2) + ctx->GetS32(20));
            ctx->SetS32(21, ctx->GetS32(21) + unchecked((int)-1));
            bool _b0;
            do
            {
                // r23 steps back 12 bytes to record r21, which is copied to the stack slot at
                // offset 0, leaving a hole at index r21 that is tracked in r17.
                ctx->SetS32(23, ctx->GetS32(23) + unchecked((int)-12));
                ctx->SetS32(2, unchecked((int)ctx->GetU32(21)) << 1);
                // The left/right doubleword pair reads 8 possibly unaligned bytes; together with
                // the word at +8, this makes up the 12-byte record.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(23) + unchecked((uint)7L));
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(23));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + unchecked((uint)8L)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + unchecked((uint)7L));
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                // r16 is the right child 2*hole+2, and the inner loop runs only while it is below
                // n.
                ctx->SetS32(16, ctx->GetS32(2) + 2);
                ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(22) ? 1UL : 0U));
                bool _t6 = (ctx->GetU64(2) != ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)unchecked((int)0x8L)), ctx->GetU32(4));
                if (_t6)
                {
                    ctx->SetS32(18, 3 << 2);
                    bool _t7;
                    do
                    {
                        {
                            long p = unchecked((long)ctx->GetS32(16) * (long)ctx->GetS32(18));
                            ctx->LO = unchecked((ulong)(int)p);
                            ctx->HI = unchecked((ulong)(int)(p >> 32));
                        }
                        ctx->SetS32(4, ((int)(ctx->LO)));
                        // The comparator receives the right child in r4 and the left child in r5,
                        // and r31 is set to the resume address inside this routine.
                        ctx->SetS32(5, ctx->GetS32(4) + unchecked((int)-12));
                        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                        ctx->SetU64(31, unchecked((ulong)4254428L));
                        ctx->SetS32(5, ctx->GetS32(20) + ctx->GetS32(5));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(30), ctx, ram);
                        ctx->SetS32(3, ctx->GetS32(16) + unchecked((int)-1));
                        {
                            long p = unchecked((long)ctx->GetS32(17) * (long)ctx->GetS32(18));
                            ctx->LO = unchecked((ulong)(int)p);
                            ctx->HI = unchecked((ulong)(int)(p >> 32));
                        }
                        ctx->SetS32(4, ((int)(ctx->LO)));
                        // When the comparator returns nonzero, the left child (r16-1) is chosen
                        // instead of the right one, as a conditional move.
                        if (ctx->GetU64(2) != 0UL) { ctx->SetU64(16, ctx->GetU64(3)); }
                        {
                            long p = unchecked((long)ctx->GetS32(16) * (long)ctx->GetS32(18));
                            ctx->LO = unchecked((ulong)(int)p);
                            ctx->HI = unchecked((ulong)(int)(p >> 32));
                        }
                        ctx->SetS32(2, ((int)(ctx->LO)));
                        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                        // The chosen child's record is copied up into the hole, then the hole
                        // moves to that child and r16 to the child's right child.
                        ctx->SetS32(5, ctx->GetS32(4) + ctx->GetS32(20));
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(20));
                        ctx->SetS32(2, unchecked((int)ctx->GetU32(17)) << 1);
                        ctx->SetS32(16, ctx->GetS32(2) + unchecked((int)0x2L));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + unchecked((uint)unchecked((int)0x7L)));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + unchecked((uint)unchecked((int)0x8L))));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + unchecked((uint)unchecked((int)0x7L)));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(5));
                        ctx->SetU64(3, (ctx->GetS64(16) < ctx->GetS64(22) ? 1UL : 0U));
                        _t7 = (ctx->GetU64(3) != ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + unchecked((uint)unchecked((int)0x8L)), ctx->GetU32(7));
                    } while (_t7);
                }
                // r16 equal to n means the hole has a left child at index n-1 but no right child;
                // that child is moved up and becomes the hole. Otherwise the hole is already a
                // leaf.
                if (!(ctx->GetU64(16) == ctx->GetU64(22)))
                {
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(2, 3 << 2);
                    ctx->SetS32(4, 3 << 2);
                    {
                        long p = unchecked((long)ctx->GetS32(17) * (long)ctx->GetS32(2));
                        ctx->LO = unchecked((ulong)(int)p);
                        ctx->HI = unchecked((ulong)(int)(p >> 32));
                    }
                    ctx->SetS32(2, ((int)(ctx->LO)));
                    {
                        long p = unchecked((long)ctx->GetS32(16) * (long)ctx->GetS32(4));
                        ctx->LO = unchecked((ulong)(int)p);
                        ctx->HI = unchecked((ulong)(int)(p >> 32));
                    }
                    ctx->SetS32(4, ((int)(ctx->LO)));
                    ctx->SetS32(17, ctx->GetS32(16) + unchecked((int)-1));
                    ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(20));
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(20));
                    // The offsets -12, -5 and -4 from r2 = base+n*12 address record n-1.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + unchecked((uint)unchecked((int)0xFFFFFFFB)));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + unchecked((uint)unchecked((int)0xFFFFFFF4)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)unchecked((int)0xFFFFFFFC))));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + unchecked((uint)unchecked((int)0x7L)));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + unchecked((uint)unchecked((int)0x8L)), ctx->GetU32(6));
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                }
                // The saved record is copied again to offset 32 so that its address can be passed
                // to the comparator as r5.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + unchecked((uint)unchecked((int)0x7L)));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)unchecked((int)0x8L))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + unchecked((uint)unchecked((int)0x27L)));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + unchecked((uint)unchecked((int)0x20L)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)unchecked((int)0x28L)), ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(16) + unchecked((int)-1));
                while (true)
                {
                    // The sift-up step sets r18 to the parent (hole-1)/2. Climbing stops at the
                    // top index r21 rather than at 0, so records outside the current subtree are
                    // left untouched.
                    ctx->SetS32(18, ctx->GetS32(2) >> 1);
                    ctx->SetU64(2, (ctx->GetS64(21) < ctx->GetS64(16) ? 1UL : 0U));
                    bool _t8 = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(29) + 32);
                    if (!_t8) break;
                    ctx->SetS32(19, 3 << 2);
                    {
                        long p = unchecked((long)ctx->GetS32(18) * (long)ctx->GetS32(19));
                        ctx->LO = unchecked((ulong)(int)p);
                        ctx->HI = unchecked((ulong)(int)(p >> 32));
                    }
                    ctx->SetS32(2, ((int)(ctx->LO)));
                    ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(20));
                    ctx->SetU64(31, unchecked((ulong)4254664L));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // The comparator is called with the parent in r4 and the saved record in r5; a
                    // zero result stops the climb and leaves the hole where it is.
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(30), ctx, ram);
                    bool _t9 = (ctx->GetU64(2) != ctx->GetU64(0));
                    {
                        long p = unchecked((long)ctx->GetS32(16) * (long)ctx->GetS32(19));
                        ctx->LO = unchecked((ulong)(int)p);
                        ctx->HI = unchecked((ulong)(int)(p >> 32));
                    }
                    ctx->SetS32(2, ((int)(ctx->LO)));
                    if (!_t9) break;
                    // A nonzero result moves the parent record down into the hole and moves the
                    // hole up to the parent.
                    ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(20));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + unchecked((uint)unchecked((int)0x7L)));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(17));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)unchecked((int)0x8L))));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + unchecked((uint)unchecked((int)0x7L)));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3));
                    ctx->SetS32(2, ctx->GetS32(16) + unchecked((int)-1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + unchecked((uint)unchecked((int)0x8L)), ctx->GetU32(5));
                }
                ctx->SetS32(3, 3 << 2);
                {
                    long p = unchecked((long)ctx->GetS32(16) * (long)ctx->GetS32(3));
                    ctx->LO = unchecked((ulong)(int)p);
                    ctx->HI = unchecked((ulong)(int)(p >> 32));
                }
                ctx->SetS32(3, ((int)(ctx->LO)));
                // The saved record is written into the final hole, completing this parent's pass.
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(20));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + unchecked((uint)unchecked((int)0x27L)));
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + unchecked((uint)unchecked((int)0x20L)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)unchecked((int)0x28L))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + unchecked((uint)unchecked((int)0x7L)));
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + unchecked((uint)unchecked((int)0x8L)), ctx->GetU32(5));
                // The test happens before the decrement, so index 0 is processed last and the loop
                // then ends.
                _b0 = ctx->GetU64(21) != ctx->GetU64(0);
                ctx->SetS32(21, ctx->GetS32(21) + unchecked((int)-1));
            } while (_b0);
        }
        // Reloads the callee-saved registers and r31 from the frame, pops it, and returns through
        // the dispatcher to the address in r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)192L)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)176L)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)160L)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)144L)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)128L)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)112L)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)96L)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)80L)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)64L)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)48L)));
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)208));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
