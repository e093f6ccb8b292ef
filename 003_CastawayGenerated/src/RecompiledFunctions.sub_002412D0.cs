/*
 * Sorts an array of 32-bit elements in guest RAM. The array runs from the address in register 4 up
 * to, but not including, the address in register 5. Ordering comes from a comparator whose guest
 * address is in register 6; it is called with the addresses of two elements and answers zero or
 * nonzero in register 2. While a range holds 29 or more elements and a depth budget of twice
 * floor(log2 n) remains, the routine picks a median-of-three pivot, partitions, passes the upper
 * part to sub_002566C0 and continues on the lower part. If the budget runs out it calls
 * sub_00241160 and then repeatedly moves the first element to the end and sifts it, heap style.
 * Insertion passes finish the job, and callee-saved registers live in a 192-byte frame whose low
 * 32 bytes are comparator scratch.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002412D0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true, the routine returns at once, before any frame is
            // built or register is changed.
            if (RuntimeDispatcher.CheckEntry(2364112U, ctx, ram)) return;
            // Opens a 192-byte frame: offsets 48 to 176 hold 128-bit saves of registers 16 to 23
            // and 30, offset 32 holds the return address, and offsets 0 and 16 are scratch slots
            // whose addresses are handed to the comparator.
            ctx->SetS32(29, ((int)ctx->GetS32(29) + -192));
            Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 128U)), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 112U)), ctx->GetVec(20));
            // Registers 19 (first element), 20 (comparator) and 23 (end) are kept in saved
            // registers because every comparator call may overwrite the argument registers; adding
            // register 0 here acts as a plain copy.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 64U)), ctx->GetVec(23));
            ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 176U)), ctx->GetVec(16));
            ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 160U)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 144U)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 96U)), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 80U)), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 48U)), ctx->GetVec(30));
            // An empty range (first equal to end) skips all work and falls through to the register
            // restore at the bottom.
            bool _ComparisonFlag = (ulong)ctx->GetU64(19) == (ulong)ctx->GetU64(23);
            Ps2Memory.Write64(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 32U)), ctx->GetU64(31));
            if (!_ComparisonFlag)
            {
            // Register 30 keeps the byte length so the original element count can be rebuilt
            // later, after registers 2 and 4 have been reused.
            ctx->SetS32(2, ((int)ctx->GetS32(23) - (int)ctx->GetS32(19)));
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            // Byte length divided by 4 gives the element count; a count of zero skips the
            // bit-counting loop.
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> (int)2));
            _ComparisonFlag = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_ComparisonFlag)
            {
            // Counts significant bits of the element count: for 100 elements the value 100 halves
            // seven times to zero, so register 3 ends at 7.
            do
            {
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> (int)1));
            _ComparisonFlag = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            ctx->SetS32(3, ((int)ctx->GetS32(3) + 1));
            } while (!_ComparisonFlag);
            }
            ctx->SetS32(4, ((int)ctx->GetS32(23) - (int)ctx->GetS32(19)));
            // Depth budget is 2*(bits-1): for 100 elements, 2*6 = 12 partition rounds before
            // switching to the heap path.
            ctx->SetS32(3, ((int)ctx->GetS32(3) + -1));
            ctx->SetS32(2, (int)(ctx->GetS32(4) >> (int)2));
            ctx->SetS32(21, ((int)((uint)ctx->GetU32(3) << (int)1)));
            // Ranges under 29 elements are left for insertion sort, so the partition loop runs
            // only from 29 elements up.
            ctx->SetU64(2, (ctx->GetS64(2) < 29) ? (ulong)1 : (ulong)0);
            _ComparisonFlag = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            ctx->SetU64(22, ctx->GetU64(23) + ctx->GetU64(0));
            if (!_ComparisonFlag)
            {
            // A zero depth budget also skips the partition loop; that happens for one element,
            // where bits-1 is 0.
            _ComparisonFlag = ctx->GetS64(21) <= (long)0;
            // Sign bit of the byte difference is added before halving so the midpoint index rounds
            // toward zero.
            ctx->SetS32(3, ((int)((int)ctx->GetU32(4) >>> (int)31)));
            if (!_ComparisonFlag)
            {
            do
            {
            // Midpoint address: for 100 elements, 400 bytes >> 2 = 100, plus sign 0, >> 1 = 50, <<
            // 2 = 200, so register 16 = first + 200; register 17 = end - 4, the last element.
            ctx->SetS32(2, (int)(ctx->GetS32(4) >> (int)2));
            ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
            ctx->SetS32(17, ((int)ctx->GetS32(22) + -4));
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> (int)1));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(2, ((int)((uint)ctx->GetU32(2) << (int)2)));
            ctx->SetS32(16, ((int)ctx->GetS32(2) + (int)ctx->GetS32(19)));
            unsafe
            {
            // Indirect call to the comparator: register 31 carries the continuation address a jal
            // would have set, and registers 4 and 5 carry the two element addresses, here first
            // and mid.
            uint JoinPointAddress = (uint)ctx->GetU32(20);
            ctx->SetU64(31, 2364292UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(JoinPointAddress, ctx, ram);
            }
            // The following branches choose the pivot address in register 4 from first, mid and
            // last by comparator results.
            _ComparisonFlag = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // Comparator was nonzero for (first, mid): check (mid, last) next.
            if (!_ComparisonFlag)
            {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            unsafe
            {
            uint JoinPointAddress = (uint)ctx->GetU32(20);
            ctx->SetU64(31, 2364312UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(JoinPointAddress, ctx, ram);
            }
            _ComparisonFlag = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            if (!_ComparisonFlag)
            {
            // Comparator nonzero for (mid, last): pivot is mid; _Case3 is fixed at 1, so this
            // always jumps.
            int _Case3 = 1;
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (_Case3 == 1)
            {
            goto L0;
            }
            }
            // Otherwise compare (first, last): nonzero picks last, zero picks first.
            unsafe
            {
            uint JoinPointAddress = (uint)ctx->GetU32(20);
            ctx->SetU64(31, 2364336UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(JoinPointAddress, ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            int _Case4 = 1;
            if ((ulong)ctx->GetU64(2) == (ulong)0UL)
            {
            ctx->SetU64(4, ctx->GetU64(19));
            }
            if (_Case4 == 1)
            {
            goto L0;
            }
            }
            // Comparator was zero for (first, mid): compare (first, last).
            unsafe
            {
            uint JoinPointAddress = (uint)ctx->GetU32(20);
            ctx->SetU64(31, 2364356UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(JoinPointAddress, ctx, ram);
            }
            _ComparisonFlag = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // (first, last) zero: compare (mid, last); nonzero picks last, zero picks mid. A
            // nonzero (first, last) keeps first from the line above.
            if (!_ComparisonFlag)
            {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            unsafe
            {
            uint JoinPointAddress = (uint)ctx->GetU32(20);
            ctx->SetU64(31, 2364376UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(JoinPointAddress, ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if ((ulong)ctx->GetU64(2) == (ulong)0UL)
            {
            ctx->SetU64(4, ctx->GetU64(16));
            }
            }
            L0:;
            // The pivot value is copied into register 18, so the swaps below cannot change it even
            // if they move the element it came from.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)ctx->GetU32(4) + 0U))));
            // One unit of depth budget is spent per partition.
            ctx->SetS32(21, ((int)ctx->GetS32(21) + -1));
            // Left cursor 17 starts at first; right cursor 16 starts at the current end and steps
            // back before each scan.
            ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
            int _Case2;
            do
            {
            ctx->SetS32(16, ((int)ctx->GetS32(16) + -4));
            while (true)
            {
            // The comparator takes addresses, so the pivot is written to frame slot 0 and that
            // slot's address is passed.
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 0U)), ctx->GetU32(18));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            unsafe
            {
            uint JoinPointAddress = (uint)ctx->GetU32(20);
            ctx->SetU64(31, 2364424UL);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(JoinPointAddress, ctx, ram);
            }
            // Left scan advances one element while comparator(*left, pivot) is nonzero; there is
            // no bound check, so the scan stops only on a zero result.
            if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0))
            {
            break;
            }
            ctx->SetS32(17, ((int)ctx->GetS32(17) + 4));
            }
            _Case2 = 1;
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 0U)), ctx->GetU32(18));
            if (_Case2 == 1)
            {
            goto L2;
            }
            L1:;
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 0U)), ctx->GetU32(18));
            L2:;
            // Right scan: comparator(pivot, *right) nonzero moves the right cursor back one
            // element and repeats through L1.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            unsafe
            {
            uint JoinPointAddress = (uint)ctx->GetU32(20);
            ctx->SetU64(31, 2364456UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(JoinPointAddress, ctx, ram);
            }
            if (!((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
            {
            ctx->SetS32(16, ((int)ctx->GetS32(16) + -4));
            goto L1;
            }
            // Once the left cursor is no longer below the right cursor (unsigned), the left cursor
            // is the cut point.
            ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(16)) ? (ulong)1 : (ulong)0);
            _ComparisonFlag = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            if (_ComparisonFlag)
            {
            break;
            }
            // Swaps the two out-of-place elements, then steps left forward; the loop top steps
            // right back before scanning again.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)ctx->GetU32(16) + 0U))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)ctx->GetU32(17) + 0U))));
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(17) + 0U)), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(16) + 0U)), ctx->GetU32(3));
            _Case2 = 1;
            ctx->SetS32(17, ((int)ctx->GetS32(17) + 4));
            } while (_Case2 == 1);
            // Calls sub_002566C0 with the cut, the current end, the remaining depth and the
            // comparator, covering the upper part [cut, end).
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 2364516UL);
            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
            sub_002566C0(ctx, ram);
            // The current end becomes the cut, so the next round works on [first, cut).
            ctx->SetU64(22, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, ((int)ctx->GetS32(22) - (int)ctx->GetS32(19)));
            ctx->SetS32(2, (int)(ctx->GetS32(4) >> (int)2));
            // Stop partitioning once the lower part falls below 29 elements.
            ctx->SetU64(2, (ctx->GetS64(2) < 29) ? (ulong)1 : (ulong)0);
            if (!((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
            {
            break;
            }
            // Otherwise continue while the depth budget is positive, recomputing the sign bit for
            // the next midpoint.
            _ComparisonFlag = ctx->GetS64(21) > (long)0;
            ctx->SetS32(3, ((int)((int)ctx->GetU32(4) >>> (int)31)));
            } while (_ComparisonFlag);
            }
            }
            // The heap path runs only when the depth budget in register 21 is zero; register 2 is
            // reset to the original element count either way.
            _ComparisonFlag = !((ulong)ctx->GetU64(21) == (ulong)ctx->GetU64(0));
            ctx->SetS32(2, (int)(ctx->GetS32(30) >> (int)2));
            if (!_ComparisonFlag)
            {
            // Calls sub_00241160 with first, the current end and the comparator.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(31, 2364572UL);
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00241160(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            // Fewer than 2 elements in [first, end) leaves nothing to pop.
            ctx->SetS32(4, ((int)ctx->GetS32(5) - (int)ctx->GetS32(19)));
            ctx->SetS32(2, (int)(ctx->GetS32(4) >> (int)2));
            ctx->SetU64(2, (ctx->GetS64(2) < 2) ? (ulong)1 : (ulong)0);
            _ComparisonFlag = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            ctx->SetS32(2, (int)(ctx->GetS32(30) >> (int)2));
            if (!_ComparisonFlag)
            {
            do
            {
            // Each pop: len = count - 1; the last element is saved in register 21, and first is
            // copied over it. Register 4 is end - 32768 and the offset is 32764, so both accesses
            // hit end - 4.
            ctx->SetS32(2, (int)(ctx->GetS32(4) >> (int)2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)ctx->GetU32(19) + 0U))));
            ctx->SetS32(4, ((int)ctx->GetS32(5) + -32768));
            ctx->SetS32(18, ((int)ctx->GetS32(2) + -1));
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)ctx->GetU32(4) + 32764U))));
            // Sifting starts with the hole at index 0 and register 16 at index 2, the right child.
            ctx->SetS32(16, 2);
            ctx->SetS32(22, ((int)ctx->GetS32(5) + -4));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            // Continue while the right child index is below len.
            ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18)) ? (ulong)1 : (ulong)0);
            _ComparisonFlag = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(4) + 32764U)), ctx->GetU32(3));
            if (!_ComparisonFlag)
            {
            do
            {
            // Compares first[child] with first[child - 1]; a nonzero result switches to child - 1.
            // For hole 0 this compares index 2 with index 1.
            ctx->SetS32(4, ((int)((uint)ctx->GetU32(16) << (int)2)));
            ctx->SetS32(4, ((int)ctx->GetS32(4) + (int)ctx->GetS32(19)));
            unsafe
            {
            uint JoinPointAddress = (uint)ctx->GetU32(20);
            ctx->SetU64(31, 2364664UL);
            ctx->SetS32(5, ((int)ctx->GetS32(4) + -4));
            RuntimeDispatcher.CallIndirect(JoinPointAddress, ctx, ram);
            }
            ctx->SetS32(3, ((int)ctx->GetS32(16) + -1));
            ctx->SetS32(5, ((int)((uint)ctx->GetU32(17) << (int)2)));
            if ((ulong)ctx->GetU64(2) != (ulong)0UL)
            {
            ctx->SetU64(16, ctx->GetU64(3));
            }
            ctx->SetS32(5, ((int)ctx->GetS32(5) + (int)ctx->GetS32(19)));
            // Moves the chosen child into the hole, makes it the new hole and sets the next right
            // child to 2*hole + 2.
            ctx->SetS32(2, ((int)((uint)ctx->GetU32(16) << (int)2)));
            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)ctx->GetS32(19)));
            ctx->SetS32(3, ((int)((uint)ctx->GetU32(17) << (int)1)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)ctx->GetU32(2) + 0U))));
            ctx->SetS32(16, ((int)ctx->GetS32(3) + 2));
            ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(18)) ? (ulong)1 : (ulong)0);
            _ComparisonFlag = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(5) + 0U)), ctx->GetU32(4));
            } while (!_ComparisonFlag);
            }
            // When the right child equals len, only a left child exists at len - 1; it moves up
            // and becomes the hole.
            _ComparisonFlag = !((ulong)ctx->GetU64(16) == (ulong)ctx->GetU64(18));
            ctx->SetS32(2, ((int)ctx->GetS32(17) + -1));
            if (!_ComparisonFlag)
            {
            ctx->SetS32(2, ((int)((uint)ctx->GetU32(16) << (int)2)));
            ctx->SetS32(3, ((int)((uint)ctx->GetU32(17) << (int)2)));
            ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)ctx->GetS32(19)));
            ctx->SetS32(3, ((int)ctx->GetS32(3) + (int)ctx->GetS32(19)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)ctx->GetU32(2) - 4U))));
            ctx->SetS32(17, ((int)ctx->GetS32(16) + -1));
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(3) + 0U)), ctx->GetU32(4));
            ctx->SetS32(2, ((int)ctx->GetS32(17) + -1));
            }
            // Parent index = (hole - 1) >> 1, e.g. hole 5 gives parent 2, before the upward pass
            // starts at L4.
            int _Case2 = 1;
            ctx->SetS32(18, ((int)ctx->GetS32(2) >> (int)1));
            if (_Case2 == 1)
            {
            goto L4;
            }
            // Moves the parent down into the hole and climbs to the parent's parent.
            L3:;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)ctx->GetU32(16) + 0U))));
            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)ctx->GetS32(19)));
            ctx->SetS32(3, ((int)ctx->GetS32(17) + -1));
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(2) + 0U)), ctx->GetU32(4));
            ctx->SetS32(18, ((int)ctx->GetS32(3) >> (int)1));
            L4:;
            // Reaching index 0 ends the upward pass.
            bool _Condition1 = ctx->GetS64(17) <= (long)0;
            ctx->SetS32(2, ((int)((uint)ctx->GetU32(18) << (int)2)));
            if (!_Condition1)
            {
            // The saved value goes to frame slot 16; comparator(first[parent], value) nonzero
            // means the parent must move down.
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 16U)), ctx->GetU32(21));
            ctx->SetS32(16, ((int)ctx->GetS32(2) + (int)ctx->GetS32(19)));
            ctx->SetS32(5, ((int)ctx->GetS32(29) + 16));
            unsafe
            {
            uint JoinPointAddress = (uint)ctx->GetU32(20);
            ctx->SetU64(31, 2364820UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(JoinPointAddress, ctx, ram);
            }
            _ComparisonFlag = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            ctx->SetS32(2, ((int)((uint)ctx->GetU32(17) << (int)2)));
            if (_ComparisonFlag)
            {
            goto L3;
            }
            }
            // Stores the saved value at first[hole], recomputes the count from the shortened end
            // and repeats while it is at least 2.
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetS32(3, ((int)((uint)ctx->GetU32(17) << (int)2)));
            ctx->SetS32(4, ((int)ctx->GetS32(5) - (int)ctx->GetS32(19)));
            ctx->SetS32(3, ((int)ctx->GetS32(3) + (int)ctx->GetS32(19)));
            ctx->SetS32(2, (int)(ctx->GetS32(4) >> (int)2));
            ctx->SetU64(2, (ctx->GetS64(2) < 2) ? (ulong)1 : (ulong)0);
            _ComparisonFlag = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(3) + 0U)), ctx->GetU32(21));
            } while (_ComparisonFlag);
            // Register 2 again holds the original element count for the choice below.
            ctx->SetS32(2, (int)(ctx->GetS32(30) >> (int)2));
            }
            }
            // For counts of 29 or more, insertion sort runs guarded over the first 28 elements
            // (112 bytes), then unguarded over the rest.
            ctx->SetU64(2, (ctx->GetS64(2) < 29) ? (ulong)1 : (ulong)0);
            _ComparisonFlag = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            ctx->SetS32(22, ((int)ctx->GetS32(19) + 112));
            if (!_ComparisonFlag)
            {
            _ComparisonFlag = ctx->GetU64(19) == ctx->GetU64(22);
            ctx->SetU64(30, ctx->GetU64(22) + ctx->GetU64(0));
            if (!_ComparisonFlag)
            {
            ctx->SetS32(2, ((int)ctx->GetS32(19) + 4));
            if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(22))
            {
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
            goto L7;
            }
            // Guarded insertion: register 18 takes the value at the current slot; register 16 is
            // the hole, 17 the slot before it and 21 the next slot.
            do
            {
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)ctx->GetU32(2) + 0U))));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(17, ((int)ctx->GetS32(2) + -4));
            int _Case2 = 1;
            ctx->SetS32(21, ((int)ctx->GetS32(2) + 4));
            if (_Case2 == 1)
            {
            goto L6;
            }
            L5:;
            ctx->SetS32(17, ((int)ctx->GetS32(17) + -4));
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(16) + 0U)), ctx->GetU32(2));
            ctx->SetS32(16, ((int)ctx->GetS32(16) + -4));
            L6:;
            // The hole reaching first stops the shift, so this pass never reads before the array.
            _ComparisonFlag = (ulong)ctx->GetU64(16) == (ulong)ctx->GetU64(19);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!_ComparisonFlag)
            {
            // The value goes to frame slot 0, and comparator(value, *prev) is called; nonzero
            // loads *prev and shifts it into the hole at L5.
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 0U)), ctx->GetU32(18));
            unsafe
            {
            uint JoinPointAddress = (uint)ctx->GetU32(20);
            ctx->SetU64(31, 2364952UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(JoinPointAddress, ctx, ram);
            }
            if (!((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)ctx->GetU32(17) + 0U))));
            goto L5;
            }
            }
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            _ComparisonFlag = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(30));
            // Drops the value into the final hole and advances until the boundary in register 30.
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(16) + 0U)), ctx->GetU32(18));
            } while (_ComparisonFlag);
            }
            // Unguarded pass from first+112 to end: the same shifting, but without a check against
            // first, so each backward walk stops only when the comparator returns zero.
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
            L7:;
            _ComparisonFlag = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(23);
            // Register 16 is reloaded before jumping to L12 on this and every path that reaches
            // L12, because L12 skips that reload.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 176U))));
            if (_ComparisonFlag)
            {
            goto L12;
            }
            do
            {
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)ctx->GetU32(2) + 0U))));
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(16, ((int)ctx->GetS32(2) + -4));
            int _Case2 = 1;
            ctx->SetS32(19, ((int)ctx->GetS32(2) + 4));
            if (_Case2 == 1)
            {
            goto L9;
            }
            L8:;
            ctx->SetS32(16, ((int)ctx->GetS32(16) + -4));
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(17) + 0U)), ctx->GetU32(2));
            ctx->SetS32(17, ((int)ctx->GetS32(17) + -4));
            L9:;
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 0U)), ctx->GetU32(18));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            unsafe
            {
            uint JoinPointAddress = (uint)ctx->GetU32(20);
            ctx->SetU64(31, 2365036UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(JoinPointAddress, ctx, ram);
            }
            if (!((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)ctx->GetU32(16) + 0U))));
            goto L8;
            }
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            _ComparisonFlag = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(23));
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(17) + 0U)), ctx->GetU32(18));
            } while (_ComparisonFlag);
            int _Case3 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 176U))));
            if (_Case3 == 1)
            {
            goto L12;
            }
            }
            // For counts under 29, guarded insertion runs over the whole range; a single element
            // jumps to L13 after registers 16 and 17 are already reloaded.
            _ComparisonFlag = (ulong)ctx->GetU64(19) == (ulong)ctx->GetU64(23);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 176U))));
            if (_ComparisonFlag)
            {
            goto L12;
            }
            ctx->SetS32(2, ((int)ctx->GetS32(19) + 4));
            _ComparisonFlag = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(23);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 160U))));
            if (_ComparisonFlag)
            {
            goto L13;
            }
            do
            {
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)ctx->GetU32(2) + 0U))));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(17, ((int)ctx->GetS32(2) + -4));
            int _Case2 = 1;
            ctx->SetS32(21, ((int)ctx->GetS32(2) + 4));
            if (_Case2 == 1)
            {
            goto L11;
            }
            L10:;
            ctx->SetS32(17, ((int)ctx->GetS32(17) + -4));
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(16) + 0U)), ctx->GetU32(2));
            ctx->SetS32(16, ((int)ctx->GetS32(16) + -4));
            L11:;
            // Same guarded inner loop as above, bounded by first in register 19 and ending at end
            // in register 23.
            _ComparisonFlag = (ulong)ctx->GetU64(16) == (ulong)ctx->GetU64(19);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!_ComparisonFlag)
            {
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 0U)), ctx->GetU32(18));
            unsafe
            {
            uint JoinPointAddress = (uint)ctx->GetU32(20);
            ctx->SetU64(31, 2365144UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(JoinPointAddress, ctx, ram);
            }
            if (!((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)))
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)ctx->GetU32(17) + 0U))));
            goto L10;
            }
            }
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            _ComparisonFlag = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(23));
            Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)ctx->GetU32(16) + 0U)), ctx->GetU32(18));
            } while (_ComparisonFlag);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 176U))));
            L12:;
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 160U))));
            L13:;
            // Restores the saved registers and the return address, releases the 192-byte frame and
            // hands the caller's return address to the dispatcher.
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 144U))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 128U))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 112U))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 96U))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 80U))));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 64U))));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 48U))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)((uint)ctx->GetU32(29) + 32U))));
            ctx->SetS32(29, ((int)ctx->GetS32(29) + 192));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
