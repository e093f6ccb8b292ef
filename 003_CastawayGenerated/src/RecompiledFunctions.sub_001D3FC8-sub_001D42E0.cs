/*
 * Inserts 32-bit words into a growable array described by a three-word header in guest memory:
 * offset 0 holds the begin address, 4 the end address and 8 the capacity-end address. sub_001D3FC8
 * inserts A2 copies of the word at address A3 before position A1 of the header at A0. sub_001D42E0
 * inserts the single word at address A2 before position A1. Both shift elements in place when
 * spare room allows; otherwise they take a larger block from sub_003C0748, copy into it, pass a
 * nonzero old begin to sub_003C0540 and rewrite the header. Each saves S0–S5 and RA in a stack
 * frame and leaves through RuntimeDispatcher.OnReturn with the restored RA, unless
 * RuntimeDispatcher.CheckEntry returns true first.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Fill-insert: A0 = header, A1 = insert position (a byte address inside [begin, end]), A2 =
    /// count n, A3 = address of the word to copy. Afterward n copies sit at the position and the
    /// following elements are moved up by n words.
    /// </summary>
    public static unsafe void sub_001D3FC8(CpuContext* ctx, byte* ram)
    {
        // A true result returns before the frame is pushed, so no register or guest memory is
        // changed here and OnReturn is not called.
        if (RuntimeDispatcher.CheckEntry(0x1D3FC8, ctx, ram)) return;
    // Prologue: stack frame setup (saves callee-saved registers)
    ctx->SetS32(psr.SP,ctx->GetS32(psr.SP)+-0x80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(psr.SP)+0x70u, ctx->GetVec(psr.S0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(psr.SP)+0x60u, ctx->GetVec(psr.S1));
        // Arguments move into callee-saved registers so they survive the calls below: S0 = header,
        // S1 = n, S2 = position; S4 receives the value address a few steps later.
        ctx->SetU64(psr.S0,ctx->GetU64(psr.A0)+ctx->GetU64(psr.ZERO));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(psr.SP)+0x50u, ctx->GetVec(psr.S2));
        ctx->SetU64(psr.S1,ctx->GetU64(psr.A2)+ctx->GetU64(psr.ZERO));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(psr.SP)+0x30u, ctx->GetVec(psr.S4));
        ctx->SetU64(psr.S2,ctx->GetU64(psr.A1)+ctx->GetU64(psr.ZERO));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(psr.SP)+0x40u, ctx->GetVec(psr.S3));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(psr.SP)+0x20u, ctx->GetVec(psr.S5));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(psr.SP)+0x10u, ctx->GetU64(psr.RA));
        // T0 = end. V0 becomes the spare room in elements, (cap - end) >> 2, and is compared
        // unsigned with n. Example: end 0x1010, cap 0x1020, n 3 → room 4; 4 < 3 is false, so the
        // in-place branch runs.
        ctx->SetS32(psr.T0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S0)+4u)));
        ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S0)+8u)));
        ctx->SetS32(psr.V0,ctx->GetS32(psr.V0)-ctx->GetS32(psr.T0));
        ctx->SetS32(psr.V0,ctx->GetS32(psr.V0)>>2);
        ctx->SetU64(psr.V0,ctx->GetU64(psr.V0) < ctx->GetU64(psr.S1) ? 1UL : 0);
    // bnez $v0
        bool if_cond_0 = !(ctx->GetU64(psr.V0) == ctx->GetU64(psr.ZERO));
        ctx->SetU64(psr.S4,ctx->GetU64(psr.A3)+ctx->GetU64(psr.ZERO));
        // Enough spare room, so elements shift inside the current block. When n == 0 this branch
        // does nothing and the header is left untouched.
        if (!if_cond_0)
        {
            bool if_cond_1 = ctx->GetU64(psr.S1) == ctx->GetU64(psr.ZERO);
            ctx->SetS32(psr.V1,ctx->GetS32(psr.T0)-ctx->GetS32(psr.S2));
            if (!if_cond_1)
            {
                // The value is copied to the stack slot at SP before any element moves. A3 may
                // point inside the array, and the shifts below could overwrite that word; the
                // fills read only the copy.
                ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S4))));
                // A1 = number of elements after the position, (end - pos) >> 2, and A2 keeps the
                // old end. The branch depends on whether n is smaller than this tail.
                ctx->SetS32(psr.A1,ctx->GetS32(psr.V1)>>2);
                ctx->SetU64(psr.A2,ctx->GetU64(psr.T0)+ctx->GetU64(psr.ZERO));
                ctx->SetU64(psr.V1,ctx->GetU64(psr.S1) < ctx->GetU64(psr.A1) ? 1UL : 0);
                bool if_cond_3 = ctx->GetU64(psr.V1) == ctx->GetU64(psr.ZERO);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.SP), ctx->GetU32(psr.V0));
                if (!if_cond_3)
                {
                    // Case n < tail. Example: 5 elements, position at index 1, n 2 → tail 4. First
                    // the last n elements are copied into the raw room past end, ascending; source
                    // and destination do not overlap.
                    ctx->SetS32(psr.V0,unchecked((int)ctx->GetU32(psr.S1)<<2));
                    ctx->SetU64(psr.A0,ctx->GetU64(psr.T0)+ctx->GetU64(psr.ZERO));
                    ctx->SetS32(psr.V1,ctx->GetS32(psr.T0)-ctx->GetS32(psr.V0));
                    bool if_cond_4 = ctx->GetU64(psr.V1) == ctx->GetU64(psr.T0);
                    ctx->SetU64(psr.A3,ctx->GetU64(psr.V0)+ctx->GetU64(psr.ZERO));
                    if (!if_cond_4)
                    {
                        ctx->SetU64(psr.A1,ctx->GetU64(psr.T0)+ctx->GetU64(psr.ZERO));
                        bool do_cond_0;
                        do
                        {
                            ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.V1))));
                            ctx->SetS32(psr.V1,ctx->GetS32(psr.V1)+4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.A0), ctx->GetU32(psr.V0));
                            do_cond_0 = !(ctx->GetU64(psr.V1) == ctx->GetU64(psr.A1));
                            ctx->SetS32(psr.A0,ctx->GetS32(psr.A0)+4);
                        } while(do_cond_0);
                    }
                    // End is advanced by n words and stored. Then [pos, old end - n) is moved up
                    // by n words, copying from the back so that overlapping source words are read
                    // before they are overwritten; the loop stops when V1 comes down to pos.
                    ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S0)+4u)));
                    ctx->SetU64(psr.A0,ctx->GetU64(psr.A2)+ctx->GetU64(psr.ZERO));
                    ctx->SetS32(psr.V1,ctx->GetS32(psr.A2)-ctx->GetS32(psr.A3));
                    ctx->SetS32(psr.V0,ctx->GetS32(psr.V0)+ctx->GetS32(psr.A3));
                    bool if_cond_5 = ctx->GetU64(psr.V1) == ctx->GetU64(psr.S2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.S0)+4u, ctx->GetU32(psr.V0));
                    if (!if_cond_5)
                    {
                        bool do_cond_1;
                        do
                        {
                            ctx->SetS32(psr.V1,ctx->GetS32(psr.V1)+-4);
                            ctx->SetS32(psr.A0,ctx->GetS32(psr.A0)+-4);
                            ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.V1))));
                            do_cond_1 = !(ctx->GetU64(psr.V1) == ctx->GetU64(psr.S2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.A0), ctx->GetU32(psr.V0));
                        } while(do_cond_1);
                    }
                    // Finally [pos, pos + n) is filled from the stack copy. The first word is
                    // written before the loop, which then advances V1 and stops on reaching pos +
                    // n.
                    ctx->SetS32(psr.V0,ctx->GetS32(psr.A3)+ctx->GetS32(psr.S2));
                    bool if_cond_6 = ctx->GetU64(psr.S2) == ctx->GetU64(psr.V0);
                    ctx->SetU64(psr.V1,ctx->GetU64(psr.S2)+ctx->GetU64(psr.ZERO));
                    if (!if_cond_6)
                    {
                        ctx->SetS32(psr.A0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.SP))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.V1), ctx->GetU32(psr.A0));
                        do
                        {
                            ctx->SetS32(psr.V1,ctx->GetS32(psr.V1)+4);
                            if (ctx->GetU64(psr.V1) == ctx->GetU64(psr.V0)) break;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.V1), ctx->GetU32(psr.A0));
                        } while(true);
                    }
                }
                else
                {
                    // Case n >= tail. First, A3 = n - tail copies go into the raw room past the
                    // old end, read from the copy at A1 = SP. Example: tail 2, n 5 → 3 copies past
                    // end; then the 2 tail elements move behind them; then the 2 old tail slots
                    // are filled, giving 5 in all. When n == tail, this first fill is skipped.
                    ctx->SetU64(psr.A0,ctx->GetU64(psr.T0)+ctx->GetU64(psr.ZERO));
                    ctx->SetS32(psr.V1,ctx->GetS32(psr.S1)-ctx->GetS32(psr.A1));
                    ctx->SetS32(psr.T0,unchecked((int)ctx->GetU32(psr.A1)<<2));
                    ctx->SetU64(psr.A3,ctx->GetU64(psr.V1)+ctx->GetU64(psr.ZERO));
                    bool if_cond_7 = ctx->GetU64(psr.A3) == ctx->GetU64(psr.ZERO);
                    ctx->SetU64(psr.A1,ctx->GetU64(psr.SP)+ctx->GetU64(psr.ZERO));
                    if (!if_cond_7)
                    {
                        bool do_cond_2;
                        do
                        {
                            ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.A1))));
                            ctx->SetS32(psr.V1,ctx->GetS32(psr.V1)+-1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.A0), ctx->GetU32(psr.V0));
                            do_cond_2 = !(ctx->GetU64(psr.V1) == ctx->GetU64(psr.ZERO));
                            ctx->SetS32(psr.A0,ctx->GetS32(psr.A0)+4);
                        } while(do_cond_2);
                    }
                    // End advances by the extra copies and is stored. A1 starts at that new end,
                    // and the old tail [pos, old end) is copied there in ascending order. The
                    // destination begins at or past the source end, so a forward copy is correct.
                    ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S0)+4u)));
                    ctx->SetS32(psr.V1,unchecked((int)ctx->GetU32(psr.A3)<<2));
                    ctx->SetU64(psr.A0,ctx->GetU64(psr.S2)+ctx->GetU64(psr.ZERO));
                    ctx->SetS32(psr.V0,ctx->GetS32(psr.V0)+ctx->GetS32(psr.V1));
                    ctx->SetU64(psr.A1,ctx->GetU64(psr.V0)+ctx->GetU64(psr.ZERO));
                    bool if_cond_8 = ctx->GetU64(psr.S2) == ctx->GetU64(psr.A2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.S0)+4u, ctx->GetU32(psr.V0));
                    if (!if_cond_8)
                    {
                        ctx->SetU64(psr.V1,ctx->GetU64(psr.A2)+ctx->GetU64(psr.ZERO));
                        bool do_cond_3;
                        do
                        {
                            ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.A0))));
                            ctx->SetS32(psr.A0,ctx->GetS32(psr.A0)+4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.A1), ctx->GetU32(psr.V0));
                            do_cond_3 = !(ctx->GetU64(psr.A0) == ctx->GetU64(psr.V1));
                            ctx->SetS32(psr.A1,ctx->GetS32(psr.A1)+4);
                        } while(do_cond_3);
                    }
                    // End advances again by T0 = tail * 4 bytes. Then the vacated range [pos, old
                    // end) is overwritten with the saved value.
                    ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S0)+4u)));
                    ctx->SetU64(psr.A0,ctx->GetU64(psr.S2)+ctx->GetU64(psr.ZERO));
                    ctx->SetS32(psr.V0,ctx->GetS32(psr.V0)+ctx->GetS32(psr.T0));
                    bool if_cond_9 = ctx->GetU64(psr.S2) == ctx->GetU64(psr.A2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.S0)+4u, ctx->GetU32(psr.V0));
                    if (!if_cond_9)
                    {
                        ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.SP))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.A0), ctx->GetU32(psr.V0));
                        do
                        {
                            ctx->SetS32(psr.A0,ctx->GetS32(psr.A0)+4);
                            if (ctx->GetU64(psr.A0) == ctx->GetU64(psr.A2)) break;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.A0), ctx->GetU32(psr.V0));
                        } while(true);
                    }
                }
            }
        }
        else
        {
            // Not enough room, so the array is reallocated. The new capacity is max(size ? 2 *
            // size : 1, size + n), chosen by the two conditional moves. Example: size 3, n 5 →
            // max(6, 8) = 8; size 4, n 1 → max(8, 5) = 8; size 0, n 2 → max(1, 2) = 2.
            ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S0))));
            ctx->SetS32(psr.A0,1);
            ctx->SetS32(psr.V0,ctx->GetS32(psr.T0)-ctx->GetS32(psr.V0));
            ctx->SetS32(psr.V0,ctx->GetS32(psr.V0)>>2);
            ctx->SetS32(psr.A1,unchecked((int)ctx->GetU32(psr.V0)<<1));
            ctx->SetS32(psr.A2,ctx->GetS32(psr.V0)+ctx->GetS32(psr.S1));
            if (ctx->GetU64(psr.V0) != 0) ctx->SetU64(psr.A0,ctx->GetU64(psr.A1));
            ctx->SetU64(psr.V1,ctx->GetU64(psr.A2) < ctx->GetU64(psr.A0) ? 1UL : 0);
            ctx->SetU64(psr.V0,ctx->GetU64(psr.A0)+ctx->GetU64(psr.ZERO));
            if (ctx->GetU64(psr.V1) == 0) ctx->SetU64(psr.V0,ctx->GetU64(psr.A2));
            // A capacity of zero skips the allocation and leaves S3 and S5 zero. In either case,
            // V0 is converted to a byte count first.
            bool if_cond_10 = ctx->GetU64(psr.V0) == ctx->GetU64(psr.ZERO);
            ctx->SetS32(psr.V0,unchecked((int)ctx->GetU32(psr.V0)<<2));
            if (!if_cond_10)
            {
                // sub_003C0748 receives the byte count in A0 and fixed values in A1, A2, A3, T0
                // and T1. Its V0 becomes the new block base S3, while S5 keeps the byte size for
                // the capacity end. RA is set to the guest address that follows the call.
                ctx->SetS32(psr.A1,4915200);
                ctx->SetS32(psr.T0,4915200);
                ctx->SetS32(psr.A1,ctx->GetS32(psr.A1)+19088);
                ctx->SetS32(psr.T0,ctx->GetS32(psr.T0)+19096);
                ctx->SetU64(psr.A0,ctx->GetU64(psr.V0)+ctx->GetU64(psr.ZERO));
                ctx->SetU64(psr.A2,ctx->GetU64(psr.ZERO)+ctx->GetU64(psr.ZERO));
                ctx->SetU64(psr.A3,ctx->GetU64(psr.ZERO)+ctx->GetU64(psr.ZERO));
                ctx->SetS32(psr.T1,209);
                ctx->SetU64(psr.RA,1917384UL);
                ctx->SetU64(psr.S5,ctx->GetU64(psr.V0)+ctx->GetU64(psr.ZERO));
                sub_003C0748(ctx, ram);
                ctx->SetU64(psr.S3,ctx->GetU64(psr.V0)+ctx->GetU64(psr.ZERO));
            }
            else
            {
                ctx->SetU64(psr.S3,ctx->GetU64(psr.ZERO)+ctx->GetU64(psr.ZERO));
                ctx->SetU64(psr.S5,ctx->GetU64(psr.ZERO)+ctx->GetU64(psr.ZERO));
            }
            // Copies [old begin, pos) to the start of the new block. A0 ends as the write cursor
            // at the insertion slot; if pos equals begin, nothing is copied.
            ctx->SetS32(psr.V1,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S0))));
            ctx->SetU64(psr.A0,ctx->GetU64(psr.S3)+ctx->GetU64(psr.ZERO));
            bool if_cond_11 = ctx->GetU64(psr.V1) == ctx->GetU64(psr.S2);
            ctx->SetS32(psr.A3,unchecked((int)ctx->GetU32(psr.S1)<<2));
            if (!if_cond_11)
            {
                ctx->SetU64(psr.A1,ctx->GetU64(psr.S2)+ctx->GetU64(psr.ZERO));
                bool do_cond_4;
                do
                {
                    ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.V1))));
                    ctx->SetS32(psr.V1,ctx->GetS32(psr.V1)+4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.A0), ctx->GetU32(psr.V0));
                    do_cond_4 = !(ctx->GetU64(psr.V1) == ctx->GetU64(psr.A1));
                    ctx->SetS32(psr.A0,ctx->GetS32(psr.A0)+4);
                } while(do_cond_4);
            }
            // Writes n copies, reading the word through S4 each time. The old block is not passed
            // to sub_003C0540 until later, so an A3 pointing into the old array still reads the
            // original value here.
            ctx->SetU64(psr.A2,ctx->GetU64(psr.S1)+ctx->GetU64(psr.ZERO));
            bool if_cond_12 = ctx->GetU64(psr.A2) == ctx->GetU64(psr.ZERO);
            ctx->SetU64(psr.V1,ctx->GetU64(psr.A0)+ctx->GetU64(psr.ZERO));
            if (!if_cond_12)
            {
                bool do_cond_5;
                do
                {
                    ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S4))));
                    ctx->SetS32(psr.A2,ctx->GetS32(psr.A2)+-1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.V1), ctx->GetU32(psr.V0));
                    do_cond_5 = !(ctx->GetU64(psr.A2) == ctx->GetU64(psr.ZERO));
                    ctx->SetS32(psr.V1,ctx->GetS32(psr.V1)+4);
                } while(do_cond_5);
            }
            // A0 is advanced past the n new words (A3 = n * 4 bytes), and [pos, old end) is copied
            // after them. S1 captures the final cursor as the new end.
            ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S0)+4u)));
            ctx->SetU64(psr.A1,ctx->GetU64(psr.S2)+ctx->GetU64(psr.ZERO));
            bool if_cond_13 = ctx->GetU64(psr.A1) == ctx->GetU64(psr.V0);
            ctx->SetS32(psr.A0,ctx->GetS32(psr.A0)+ctx->GetS32(psr.A3));
            if (!if_cond_13)
            {
                ctx->SetU64(psr.V1,ctx->GetU64(psr.V0)+ctx->GetU64(psr.ZERO));
                bool do_cond_6;
                do
                {
                    ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.A1))));
                    ctx->SetS32(psr.A1,ctx->GetS32(psr.A1)+4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.A0), ctx->GetU32(psr.V0));
                    do_cond_6 = !(ctx->GetU64(psr.A1) == ctx->GetU64(psr.V1));
                    ctx->SetS32(psr.A0,ctx->GetS32(psr.A0)+4);
                } while(do_cond_6);
            }
            // When old begin < old end, V1 steps from begin up to end in 4-byte increments. No
            // memory is read or written in this loop.
            ctx->SetS32(psr.V1,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S0))));
            ctx->SetU64(psr.S1,ctx->GetU64(psr.A0)+ctx->GetU64(psr.ZERO));
            ctx->SetS32(psr.A1,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S0)+4u)));
            ctx->SetU64(psr.V0,ctx->GetU64(psr.V1) < ctx->GetU64(psr.A1) ? 1UL : 0);
            bool if_cond_15 = ctx->GetU64(psr.V0) == ctx->GetU64(psr.ZERO);
            ctx->SetU64(psr.A0,ctx->GetU64(psr.V1)+ctx->GetU64(psr.ZERO));
            if (!if_cond_15)
            {
                ctx->SetS32(psr.V1,ctx->GetS32(psr.V1)+4);
                while(true)
                {
                    ctx->SetU64(psr.V0,ctx->GetU64(psr.V1) < ctx->GetU64(psr.A1) ? 1UL : 0);
                    if (ctx->GetU64(psr.V0) == ctx->GetU64(psr.ZERO)) break;
                    ctx->SetS32(psr.V1,ctx->GetS32(psr.V1)+4);
                }
            }
            // A nonzero old begin is passed to sub_003C0540 in A0. The capacity end, new base +
            // byte size, is recomputed after the call from S3 and S5, which are callee-saved
            // registers.
            bool if_cond_16 = ctx->GetU64(psr.A0) == ctx->GetU64(psr.ZERO);
            ctx->SetS32(psr.V0,ctx->GetS32(psr.S3)+ctx->GetS32(psr.S5));
            if (!if_cond_16)
            {
                ctx->SetU64(psr.RA,1917608UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(psr.V0,ctx->GetS32(psr.S3)+ctx->GetS32(psr.S5));
            }
            // The header is rewritten last, in this order: end, capacity end, begin.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.S0)+4u, ctx->GetU32(psr.S1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.S0)+8u, ctx->GetU32(psr.V0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.S0), ctx->GetU32(psr.S3));
        }
        // Restores S0–S5 and RA from the frame, pops the 0x80-byte frame and continues at RA
        // through the dispatcher.
        ctx->SetVec(psr.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(psr.SP)+0x70u));
        ctx->SetVec(psr.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(psr.SP)+0x60u));
        ctx->SetVec(psr.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(psr.SP)+0x50u));
        ctx->SetVec(psr.S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(psr.SP)+0x40u));
        ctx->SetVec(psr.S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(psr.SP)+0x30u));
        ctx->SetVec(psr.S5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(psr.SP)+0x20u));
        ctx->SetU64(psr.RA,Ps2Memory.Read64(ctx, ram, ctx->GetU32(psr.SP)+0x10u));
        ctx->SetS32(psr.SP,ctx->GetS32(psr.SP)+0x80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(psr.RA));
    }
    /// <summary>
    /// Single insert: A0 = header, A1 = insert position, A2 = address of the word to insert. The
    /// word is placed at the position, and later elements move up by one word.
    /// </summary>
    public static unsafe void sub_001D42E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D42E0, ctx, ram)) return;
    // Prologue: stack frame setup (saves callee-saved registers)
    ctx->SetS32(psr.SP,ctx->GetS32(psr.SP)+-0x70);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(psr.SP)+0x50u, ctx->GetVec(psr.S1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(psr.SP)+0x40u, ctx->GetVec(psr.S2));
        // S1 = header, S2 = position, S3 = value address; all three are kept in callee-saved
        // registers across the calls.
        ctx->SetU64(psr.S1,ctx->GetU64(psr.A0)+ctx->GetU64(psr.ZERO));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(psr.SP)+0x30u, ctx->GetVec(psr.S3));
        ctx->SetU64(psr.S2,ctx->GetU64(psr.A1)+ctx->GetU64(psr.ZERO));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(psr.SP)+0x60u, ctx->GetVec(psr.S0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(psr.SP)+0x20u, ctx->GetVec(psr.S4));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(psr.SP)+0x10u, ctx->GetVec(psr.S5));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(psr.SP), ctx->GetU64(psr.RA));
        // V1 = end, V0 = capacity end. When they are equal there is no spare slot, and the
        // reallocating branch runs.
        ctx->SetS32(psr.V1,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S1)+4u)));
        ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S1)+8u)));
        bool if_cond_17 = ctx->GetU64(psr.V1) == ctx->GetU64(psr.V0);
        ctx->SetU64(psr.S3,ctx->GetU64(psr.A2)+ctx->GetU64(psr.ZERO));
        if (!if_cond_17)
        {
            // S0 becomes the address from which the value is read after the shift. If the value
            // lies in [pos, end), it moves up one slot, so 4 is added. Example: pos 0x100, end
            // 0x110, value at 0x108 → read later from 0x10C; a value at 0xF8 or 0x110 is read
            // where it is.
            ctx->SetU64(psr.V0,ctx->GetU64(psr.S3) < ctx->GetU64(psr.S2) ? 1UL : 0);
            bool if_cond_18 = !(ctx->GetU64(psr.V0) == ctx->GetU64(psr.ZERO));
            ctx->SetU64(psr.S0,ctx->GetU64(psr.S3)+ctx->GetU64(psr.ZERO));
            if (!if_cond_18)
            {
                ctx->SetU64(psr.V0,ctx->GetU64(psr.S3) < ctx->GetU64(psr.V1) ? 1UL : 0);
                ctx->SetS32(psr.S0,ctx->GetS32(psr.S3)+4);
                if (ctx->GetU64(psr.V0) == 0) ctx->SetU64(psr.S0,ctx->GetU64(psr.S3));
            }
            // The last element is copied into the spare slot at end. sub_0047C384 then receives A0
            // = pos + 4, A1 = pos and A2 = end - 4 - pos bytes. Example: pos 0x100, end 0x110 → A2
            // = 0xC, A0 = 0x104.
            ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.V1)+4294967292u)));
            ctx->SetU64(psr.A1,ctx->GetU64(psr.S2)+ctx->GetU64(psr.ZERO));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.V1), ctx->GetU32(psr.V0));
            ctx->SetS32(psr.A0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S1)+4u)));
            ctx->SetS32(psr.A2,ctx->GetS32(psr.A0)+-4);
            ctx->SetS32(psr.A2,ctx->GetS32(psr.A2)-ctx->GetS32(psr.S2));
            ctx->SetU64(psr.RA,1917776UL);
            ctx->SetS32(psr.A0,ctx->GetS32(psr.A0)-ctx->GetS32(psr.A2));
            sub_0047C384(ctx, ram);
            // The value is read through the adjusted S0 only after the shift, and stored at pos.
            // End then grows by one word.
            ctx->SetS32(psr.V1,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S0))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.S2), ctx->GetU32(psr.V1));
            ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S1)+4u)));
            ctx->SetS32(psr.V0,ctx->GetS32(psr.V0)+4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.S1)+4u, ctx->GetU32(psr.V0));
        }
        else
        {
            // Full: the new capacity is size ? 2 * size : 1 elements, for example size 4 → 8 and
            // size 0 → 1. A zero count skips the allocation and leaves S4 and S5 zero.
            ctx->SetS32(psr.V0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S1))));
            ctx->SetS32(psr.A0,1);
            ctx->SetS32(psr.V0,ctx->GetS32(psr.V1)-ctx->GetS32(psr.V0));
            ctx->SetS32(psr.V0,ctx->GetS32(psr.V0)>>2);
            ctx->SetS32(psr.V1,unchecked((int)ctx->GetU32(psr.V0)<<1));
            if (ctx->GetU64(psr.V0) != 0) ctx->SetU64(psr.A0,ctx->GetU64(psr.V1));
            bool if_cond_20 = ctx->GetU64(psr.A0) == ctx->GetU64(psr.ZERO);
            ctx->SetS32(psr.V0,unchecked((int)ctx->GetU32(psr.A0)<<2));
            if (!if_cond_20)
            {
                // Same allocation call as the fill-insert: a byte count in A0 and fixed values in
                // A1–A3, T0 and T1. The result is the new base in S4, with the byte size in S5.
                ctx->SetS32(psr.A1,4915200);
                ctx->SetS32(psr.T0,4915200);
                ctx->SetS32(psr.A1,ctx->GetS32(psr.A1)+19088);
                ctx->SetS32(psr.T0,ctx->GetS32(psr.T0)+19096);
                ctx->SetU64(psr.A0,ctx->GetU64(psr.V0)+ctx->GetU64(psr.ZERO));
                ctx->SetU64(psr.A2,ctx->GetU64(psr.ZERO)+ctx->GetU64(psr.ZERO));
                ctx->SetU64(psr.A3,ctx->GetU64(psr.ZERO)+ctx->GetU64(psr.ZERO));
                ctx->SetS32(psr.T1,209);
                ctx->SetU64(psr.RA,1917872UL);
                ctx->SetU64(psr.S5,ctx->GetU64(psr.V0)+ctx->GetU64(psr.ZERO));
                sub_003C0748(ctx, ram);
                ctx->SetU64(psr.S4,ctx->GetU64(psr.V0)+ctx->GetU64(psr.ZERO));
            }
            else
            {
                ctx->SetU64(psr.S4,ctx->GetU64(psr.ZERO)+ctx->GetU64(psr.ZERO));
                ctx->SetU64(psr.S5,ctx->GetU64(psr.ZERO)+ctx->GetU64(psr.ZERO));
            }
            // sub_00463750 receives A0 = new base, A1 = old begin and A2 = S0 = pos - begin bytes,
            // which is the prefix. The slot for the new element is taken as the V0 left by that
            // call plus the prefix byte count.
            ctx->SetS32(psr.A1,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S1))));
            ctx->SetU64(psr.A0,ctx->GetU64(psr.S4)+ctx->GetU64(psr.ZERO));
            ctx->SetS32(psr.S0,ctx->GetS32(psr.S2)-ctx->GetS32(psr.A1));
            ctx->SetU64(psr.RA,1917908UL);
            ctx->SetU64(psr.A2,ctx->GetU64(psr.S0)+ctx->GetU64(psr.ZERO));
            sub_00463750(ctx, ram);
            // The value is read through S3 before the old block is passed to sub_003C0540, so a
            // value inside the old array is still intact. It is written to the slot, and the
            // suffix [pos, end) is then passed to a second sub_00463750 call with destination slot
            // + 4.
            ctx->SetS32(psr.V1,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S3))));
            ctx->SetS32(psr.V0,ctx->GetS32(psr.V0)+ctx->GetS32(psr.S0));
            ctx->SetS32(psr.A0,ctx->GetS32(psr.V0)+4);
            ctx->SetU64(psr.A1,ctx->GetU64(psr.S2)+ctx->GetU64(psr.ZERO));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.V0), ctx->GetU32(psr.V1));
            ctx->SetS32(psr.S0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S1)+4u)));
            ctx->SetS32(psr.S0,ctx->GetS32(psr.S0)-ctx->GetS32(psr.S2));
            ctx->SetU64(psr.RA,1917944UL);
            ctx->SetU64(psr.A2,ctx->GetU64(psr.S0)+ctx->GetU64(psr.ZERO));
            sub_00463750(ctx, ram);
            // S0 = the V0 left by the second call plus the suffix byte count; this becomes the new
            // end. A0 and V1 are reloaded with the old end and begin.
            ctx->SetS32(psr.A0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S1)+4u)));
            ctx->SetS32(psr.S0,ctx->GetS32(psr.V0)+ctx->GetS32(psr.S0));
            ctx->SetS32(psr.V1,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S1))));
            ctx->SetU64(psr.V0,ctx->GetU64(psr.V1) < ctx->GetU64(psr.A0) ? 1UL : 0);
            bool if_cond_21 = ctx->GetU64(psr.V0) == ctx->GetU64(psr.ZERO);
            if (if_cond_21)
            {
                ctx->SetS32(psr.A0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S1))));
            }
            else
            {
                // V1 steps from old begin up to old end in 4-byte increments without touching
                // memory. Both paths then reload A0 with the old begin.
                ctx->SetS32(psr.V1,ctx->GetS32(psr.V1)+4);
                while(true)
                {
                    ctx->SetU64(psr.V0,ctx->GetU64(psr.V1) < ctx->GetU64(psr.A0) ? 1UL : 0);
                    if (ctx->GetU64(psr.V0) == ctx->GetU64(psr.ZERO)) break;
                    ctx->SetS32(psr.V1,ctx->GetS32(psr.V1)+4);
                }
                ctx->SetS32(psr.A0,unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(psr.S1))));
            }
            // A nonzero old begin is passed to sub_003C0540. The capacity end is S4 + S5,
            // recomputed after the call from callee-saved registers.
            bool if_cond_22 = ctx->GetU64(psr.A0) == ctx->GetU64(psr.ZERO);
            ctx->SetS32(psr.V0,ctx->GetS32(psr.S4)+ctx->GetS32(psr.S5));
            if (!if_cond_22)
            {
                ctx->SetU64(psr.RA,1918020UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(psr.V0,ctx->GetS32(psr.S4)+ctx->GetS32(psr.S5));
            }
            // The header is rewritten last: new end, capacity end, then the new begin.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.S1)+4u, ctx->GetU32(psr.S0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.S1)+8u, ctx->GetU32(psr.V0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(psr.S1), ctx->GetU32(psr.S4));
        }
        // Restores S0–S5 and RA, pops the 0x70-byte frame and continues at RA through the
        // dispatcher.
        ctx->SetVec(psr.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(psr.SP)+0x60u));
        ctx->SetVec(psr.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(psr.SP)+0x50u));
        ctx->SetVec(psr.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(psr.SP)+0x40u));
        ctx->SetVec(psr.S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(psr.SP)+0x30u));
        ctx->SetVec(psr.S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(psr.SP)+0x20u));
        ctx->SetVec(psr.S5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(psr.SP)+0x10u));
        ctx->SetU64(psr.RA,Ps2Memory.Read64(ctx, ram, ctx->GetU32(psr.SP)));
        ctx->SetS32(psr.SP,ctx->GetS32(psr.SP)+0x70);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(psr.RA));
    }
}
