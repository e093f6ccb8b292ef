/*
 * Runs one guest routine against the CPU context and emulated RAM, taking an object pointer in
 * register 4 and a second argument in register 5. It walks every node of a 256-bucket table of
 * linked chains at object offset 84 twice. Each walk uses a three-word iterator (bucket array,
 * bucket index, current node) kept in the stack frame and compared with an end iterator of (bucket
 * array, 256, null). The first pass zeroes each node's halfword at offset 156. Between the passes
 * it passes the word arrays at object offsets 1684 and 1668 to sub_00463750 and pulls back their
 * end words, calls sub_00257468, and appends one zero word to the array at 1668. The second pass
 * grows that array with zero words until it covers each node's halfword index, then stores
 * sub_001D9E90's result for the node in that slot.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_0021E440(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it handled this entry address, the body is skipped
            // and this method touches no registers or memory.
            if (RuntimeDispatcher.CheckEntry(0x21E440, ctx, ram)) return;

            bool branch;
            // Opens a 240-byte frame addressed from register 29; the same amount is added back
            // just before returning.
            ctx->SetS32(29, ctx->GetS32(29) + -240);
            // Register 6 becomes zero and is not changed during the first pass, so zero is the
            // value that pass writes into every node's halfword at offset 156.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // Saves registers 16 to 23 and 30 as 128-bit values at frame offsets 96 to 224, and
            // register 31 as 64 bits at offset 80. These saves are interleaved with the setup
            // below, and the reads at the end restore them.
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(17));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(21));
            // Register 17 keeps the object pointer from register 4 for the whole routine, and
            // every table and array offset below is relative to it.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(22));
            ctx->SetS32(2, (ctx->GetS32(17) + 84));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(30));
            // Registers 21 and 22 point at frame words 64 and 68. These are later passed as
            // pointer arguments: the first to sub_00257468, the second as the address of a zero
            // word for sub_0011CBC0.
            ctx->SetS32(21, (ctx->GetS32(29) + 64));
            // The incoming register 5 is parked at frame offset 76 and reloaded as the second
            // argument of sub_00257468.
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 76), ctx->GetU32(5));
            ctx->SetS32(22, (ctx->GetS32(29) + 68));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(16));
            // Register 5 and register 30 point at frame offsets 48 and 32, where the end iterators
            // for the first and second passes are built.
            ctx->SetS32(5, (ctx->GetS32(29) + 48));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(18));
            ctx->SetS32(30, (ctx->GetS32(29) + 32));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(19));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(20));
            Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(23));
            Write64(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetU64(31));
            // Iterator setup: frame word 32 holds the bucket array address (object + 84), word 36
            // the bucket index and word 40 the current node. Bucket 0's head is read first, so a
            // non-empty first bucket needs no scan.
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 84)));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(2));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(0));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(0));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(0));
            // A non-null head of bucket 0 becomes the current node directly, with the index left
            // at 0.
            branch = ctx->GetU64(3) == ctx->GetU64(0);
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(0));
            if (!branch)
            {
                Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(3));
                goto L_00221b90;
            }
            // Finds the first non-empty bucket. The index is incremented before each probe and
            // stored back, and index × 4 is added to the array address. Example: buckets 1 and 2
            // empty and bucket 3 non-null gives probes at byte offsets 4, 8 and 12, and the index
            // stops at 3.
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
        L_00221b04:
            ctx->SetS32(2, (ctx->GetS32(2) + 1));
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 2));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(2));
            // Signed compare against 256, the bucket count. Reaching it leaves the node word at
            // zero, which makes this iterator equal to the end iterator, so the pass does nothing.
            ctx->SetU64(2, (ctx->GetS64(2) < 256L ? 1UL : 0UL));
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            if (branch)
            {
                goto L_00221b90;
            }
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(2)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                goto L_00221b04;
            }
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(2));
        L_00221b90:
            LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 39));
            LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 32));
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
            StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 23));
            StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 16));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(3));
            LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 23));
            LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 16));
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
            StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 7));
            StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 0));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(2));
            // Register 23 keeps the bucket array address, register 20 the array header at object +
            // 1684 and register 19 the one at object + 1668. Each header is read as begin, end and
            // capacity words at offsets 0, 4 and 8.
            ctx->SetS32(23, (ctx->GetS32(17) + 84));
            ctx->SetS32(20, (ctx->GetS32(17) + 1684));
            ctx->SetS32(19, (ctx->GetS32(17) + 1668));
            goto L_00221d34;
        L_00221c20:
            Write16(ctx, ram, (uint)(ctx->GetU32(2) + 156), (ushort)ctx->GetU32(6));
            // Advance step: follow the node's link word at offset 212. When that link is null, the
            // bucket index in frame word 4 is incremented so the scan resumes at the next bucket.
            // A non-null link goes straight to the end comparison, with register 2 set to 256.
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!branch)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + 212)));
                branch = ctx->GetU64(2) != ctx->GetU64(0);
                Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(2));
                if (!branch)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                    ctx->SetS32(2, (ctx->GetS32(2) + 1));
                    Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                branch = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 256);
                if (branch)
                {
                    goto L_00221d38;
                }
            }
            // The current node is null, so buckets are scanned from the stored index. Register 4
            // is the iterator base (frame offset 0): +0 is the bucket array, +4 the index and +8
            // the node. An index already at 256 or above skips the scan and leaves the node word
            // null.
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
            ctx->SetU64(2, (ctx->GetS64(3) < 256L ? 1UL : 0UL));
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            if (!branch)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(4)));
                goto L_00221cdc;
            // Unlike the initial scan, this one probes the stored index before incrementing it,
            // because the advance step has already moved past the finished bucket.
            L_00221cd4:
                ctx->SetS32(2, (ctx->GetS32(2) + 1));
                ctx->SetS32(3, (int)(ctx->GetU32(2) << 2));
                Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetU32(2));
                ctx->SetU64(2, (ctx->GetS64(2) < 256L ? 1UL : 0UL));
                branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 256);
                if (branch)
                {
                    goto L_00221d38;
                }
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(4)));
            L_00221cdc:
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(2)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                    goto L_00221cd4;
                }
                Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU32(2));
            }
        L_00221d34:
            ctx->SetS32(2, 256);
        L_00221d38:
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(0));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56), ctx->GetU32(0));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU32(23));
            Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), ctx->GetU32(2));
            // Copies the end iterator down to frame offset 16, so the comparisons below read it
            // from offsets 16, 20 and 24.
            LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 55));
            LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 48));
            ctx->SetS32(8, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 56)));
            StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 23));
            StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 16));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(8));
            // Compares with the end iterator field by field: bucket index first, then node
            // pointer, then bucket array address. Register 4 ends as 1 only when all three match.
            // Register 2 = register 4 XOR 1 is therefore nonzero while nodes remain.
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
            branch = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branch)
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                branch = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetU64(4) ^ 1UL);
                if (branch)
                {
                    goto L_00221df0;
                }
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
                ctx->SetU64(4, (ctx->GetU64(2) < 1UL ? 1UL : 0UL));
            }
            ctx->SetU64(2, ctx->GetU64(4) ^ 1UL);
        L_00221df0:
            branch = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
            if (branch)
            {
                goto L_00221c20;
            }
            // With the first pass done, the array at object + 1684 goes to sub_00463750 with its
            // begin word in register 4, its end word in register 5 and zero in register 6.
            // Register 31 is set to a fixed value before the call. Registers 18 and 16 keep the
            // begin and end read beforehand.
            ctx->SetS32(18, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1684)));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4)));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2221600UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            // The returned position in register 2 is compared, unsigned, with the end word re-read
            // after the call. While it is below that end, register 3 steps 4 bytes at a time, and
            // that loop writes no memory.
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4)));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4)));
                goto L_00221f08;
            }
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
        L_00221e70:
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
            branch = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
            if (branch)
            {
                goto L_00221e70;
            }
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4)));
        L_00221f08:
            ctx->SetS32(3, (ctx->GetS32(16) - ctx->GetS32(18)));
            ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 76)));
            // sub_00257468 receives register 4 = frame word 64, which is set to the object pointer
            // just below, and register 5 = the saved incoming argument. Register 6 gets a constant
            // built from two immediate halves, and registers 7 and 8 get zeros.
            ctx->SetS32(6, 1868693504);
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            Write32(ctx, ram, (uint)(ctx->GetU32(20) + 4), ctx->GetU32(2));
            ctx->SetU64(6, ctx->GetU64(6) | 27252UL);
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU32(17));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2221696UL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00257468(ctx, ram);
            // The same call and end adjustment is applied to the array at object + 1668, whose
            // header address is in register 19.
            ctx->SetS32(18, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1668)));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2221720UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (ctx->GetS32(16) - ctx->GetS32(18)));
                goto L_00221fd0;
            }
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
        L_00221f38:
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
            branch = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
            if (branch)
            {
                goto L_00221f38;
            }
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
            ctx->SetS32(3, (ctx->GetS32(16) - ctx->GetS32(18)));
        L_00221fd0:
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8)));
            ctx->SetS32(5, (ctx->GetS32(4) - ctx->GetS32(3)));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68), ctx->GetU32(0));
            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL));
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4), ctx->GetU32(5));
            if (!branch)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1672)));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(2) + 4));
                Write32(ctx, ram, (uint)(ctx->GetU32(17) + 1672), ctx->GetU32(2));
                Write32(ctx, ram, (uint)ctx->GetU32(3), ctx->GetU32(0));
                goto L_00222034;
            }
            ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(31, 2221836UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0011CBC0(ctx, ram);
        L_00222034:
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 84)));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(0));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(23));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(0));
            goto L_002220f4;
        L_00222094:
            ctx->SetS32(2, (ctx->GetS32(2) + 1));
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 2));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(2));
            ctx->SetU64(2, (ctx->GetS64(2) < 256L ? 1UL : 0UL));
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            if (branch)
            {
                goto L_00222100;
            }
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(2)));
        // Shared scan entry: a null node in register 2 goes to the increment-and-probe loop, while
        // a non-null one is stored as the current node.
        L_002220f4:
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                goto L_00222094;
            }
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(2));
        L_00222100:
            LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 39));
            LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 32));
            ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
            StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 23));
            StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 16));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(5));
            LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 23));
            LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 16));
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
            StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 7));
            StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 0));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(2));
            ctx->SetS32(20, 1);
            goto L_002223c8;
        L_0022212c:
            ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1668)));
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetZ32(3, (uint)Read16(ctx, ram, (uint)(ctx->GetU32(4) + 156)));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(5)));
            ctx->SetS32(2, (ctx->GetS32(2) >> 2));
            ctx->SetU64(3, (ctx->GetU64(3) < ctx->GetU64(2) ? 1UL : 0UL));
            branch = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
            if (!branch)
            {
                // Growth loop: appends one zero word per round, inline when end < capacity, or
                // else through sub_0011CBC0 with the address of frame word 72 as the zero. After
                // each append it re-reads begin, end, the current node and its index before
                // testing again.
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(18, (ctx->GetS32(29) + 72));
            L_0022219c:
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL));
                branch = ctx->GetU64(2) == ctx->GetU64(0);
                Write32(ctx, ram, (uint)(ctx->GetU32(29) + 72), ctx->GetU32(0));
                if (!branch)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1672)));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (ctx->GetS32(2) + 4));
                    Write32(ctx, ram, (uint)(ctx->GetU32(17) + 1672), ctx->GetU32(2));
                    Write32(ctx, ram, (uint)ctx->GetU32(3), ctx->GetU32(0));
                    goto L_002222bc;
                }
                ctx->SetU64(31, 2222072UL);
                sub_0011CBC0(ctx, ram);
            L_002222bc:
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1668)));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(2)));
                ctx->SetZ32(2, (uint)Read16(ctx, ram, (uint)(ctx->GetU32(4) + 156)));
                ctx->SetS32(3, (ctx->GetS32(3) >> 2));
                ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL));
                branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                if (branch)
                {
                    goto L_0022219c;
                }
            }
            // Stores sub_001D9E90's result for the node at begin + index × 4, with begin taken
            // from register 7 as last read. Here the index is read sign-extended, while the growth
            // test read it zero-extended. The first pass stored zero in this halfword.
            ctx->SetS32(16, (short)Read16(ctx, ram, (uint)(ctx->GetU32(6) + 156)));
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(16, (int)(ctx->GetU32(16) << 2));
            ctx->SetU64(31, 2222132UL);
            ctx->SetS32(16, (ctx->GetS32(7) + ctx->GetS32(16)));
            sub_001D9E90(ctx, ram);
            Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(2));
            // Advances the iterator as in the first pass; a non-null next node goes directly to
            // building the end iterator.
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!branch)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + 212)));
                branch = ctx->GetU64(2) != ctx->GetU64(0);
                Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(2));
                if (!branch)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                    ctx->SetS32(2, (ctx->GetS32(2) + 1));
                    Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // Frame word 36 is cleared on this exit and on the others; it is overwritten
                    // with 256 right after, when the end iterator is built at frame offset 32
                    // through register 30.
                    Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(0));
                    goto L_002223d0;
                }
            }
            // Bucket scan from the stored index, identical in layout and limits to the one in the
            // first pass.
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
            ctx->SetU64(2, (ctx->GetS64(3) < 256L ? 1UL : 0UL));
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            if (!branch)
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(4)));
                goto L_002223fc;
            L_002223b4:
                ctx->SetS32(2, (ctx->GetS32(2) + 1));
                ctx->SetS32(3, (int)(ctx->GetU32(2) << 2));
                Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetU32(2));
                ctx->SetU64(2, (ctx->GetS64(2) < 256L ? 1UL : 0UL));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(0));
                    goto L_002223d0;
                }
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(4)));
            L_002223fc:
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(2)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                    goto L_002223b4;
                }
                Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU32(2));
            }
        L_002223c8:
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(0));
        L_002223d0:
            ctx->SetS32(2, 256);
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(0));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(23));
            Write32(ctx, ram, (uint)(ctx->GetU32(30) + 4), ctx->GetU32(2));
            LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 39));
            LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(29) + 32));
            ctx->SetS32(6, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
            StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 23));
            StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(29) + 16));
            Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(6));
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
            branch = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branch)
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                branch = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetU64(4) ^ 1UL);
                if (branch)
                {
                    goto L_002224d0;
                }
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
                // Register 4 takes the 1 held in register 20 when index and node match, and is
                // cleared if the bucket array words differ.
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(2));
                if (ctx->GetU64(3) != 0UL)
                {
                    ctx->SetU64(4, ctx->GetU64(0));
                }
            }
            ctx->SetU64(2, ctx->GetU64(4) ^ 1UL);
        L_002224d0:
            branch = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
            if (branch)
            {
                goto L_0022212c;
            }
            // Restores the saved registers and register 31 from the frame, releases the 240 bytes,
            // and hands register 31 to the dispatcher as the return target.
            ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
            ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
            ctx->SetVec(18, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
            ctx->SetVec(19, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
            ctx->SetVec(20, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
            ctx->SetVec(21, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            ctx->SetVec(22, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            ctx->SetVec(23, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetVec(30, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetS32(29, (ctx->GetS32(29) + 240));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
