/*
 * Arranges a range of 12-byte elements from register 4 (first) up to register 5 (last, exclusive),
 * using a comparator whose address arrives in register 6; a nonzero comparator result in register
 * 2 is treated as "orders before". While at least 29 elements remain and a depth budget of
 * 2*floor(log2 n) lasts, it picks a median-of-three pivot, partitions in place, hands the part
 * right of the cut with the remaining budget to sub_00413E90, and keeps working on the left part.
 * If the budget is zero at the end, the remaining left part goes through sub_0040EA20 and a
 * sift-down/push-up pop loop. An insertion pass over the whole original range finishes; it is
 * guarded for the first 28 elements and unguarded after them, or fully guarded for short ranges.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
/// <summary>
/// Register 29 is the stack pointer and register 31 the return address. Registers 16 to 23 and 30
/// carry first, the comparator, last, the depth budget, a multiplier and the scan pointers across
/// every comparator call, so their caller values are spilled on entry and reloaded before
/// returning.
/// </summary>
public static unsafe void sub_0040EC30(CpuContext* ctx, byte* ram)
{
    // When CheckEntry returns true the dispatcher has taken the call, and the function returns
    // before allocating a frame or saving any register.
    if (RuntimeDispatcher.CheckEntry(0x40EC30, ctx, ram)) return;
    // Allocates 352 bytes. Offsets 192 to 336 hold saved registers and 176 the original byte
    // length. Offsets 0, 32, 112, 128 and 160 hold 12-byte element copies: the pivot or insertion
    // value, the swap temporary, and the heap values.
    ctx->SetS32(29, ctx->GetS32(29) + -352);
    // Registers 16 to 23 and 30 are stored as full 128-bit values and the return address as 64
    // bits. The epilogue reloads each from the same offset, so any change to these offsets must be
    // made in both places.
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(21));
    // Adding register 0, which reads as zero on MIPS, is a plain copy. Register 20 becomes first,
    // 21 the comparator and 30 last, and these stay fixed for the rest of the function.
    ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(30));
    ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(16));
    ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(22));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(23));
    // An empty range (first equal to last) skips all work and goes straight to the register
    // restore.
    bool branchCond1 = ctx->GetU64(20) == ctx->GetU64(30);
    // The return address must be saved because every comparator call and both direct calls below
    // overwrite register 31.
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(31));
    if (!branchCond1)
    {
        // Byte length last - first. It is also stored at sp+176 so that the final insertion phase
        // can test the original size after the partition loop has moved the end pointer down.
        ctx->SetS32(3, ctx->GetS32(30) - ctx->GetS32(20));
        // 0xAAAAAAAB times 3 is 1 modulo 2^32, so multiplying a multiple of 12 by it and keeping
        // the low word divides by 3; the shift right by 2 then divides by 4. Example: 36 *
        // 0xAAAAAAAB leaves 12 in the low word, and 12 >> 2 gives 3 elements.
        ctx->SetS32(2, unchecked((int)0xAAAA0000u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(3));
        ctx->SetU64(2, ctx->GetU64(2) | 0xAAABu);
        {
            // Only the low 32 bits of the signed product are used as the result. LO and HI receive
            // the two halves, each sign-extended, as the multiply unit does.
            long prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)prod;
            ctx->HI = (ulong)(int)(prod >> 32);
            ctx->SetS32(3, (int)prod);
        }
        ctx->SetS32(3, ctx->GetS32(3) >> 2);
        // Counts the bits of n in register 5 by shifting right until zero; n = 0 leaves 0. For n =
        // 100 (binary 1100100) the count is 7.
        bool branchCond18 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branchCond18)
        {
            bool branchCond17;
            do
            {
                ctx->SetS32(3, ctx->GetS32(3) >> 1);
                branchCond17 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
            } while (branchCond17);
        }
        ctx->SetS32(2, unchecked((int)0xAAAA0000u));
        ctx->SetS32(4, ctx->GetS32(30) - ctx->GetS32(20));
        ctx->SetU64(2, ctx->GetU64(2) | 0xAAABu);
        // Register 18 becomes the depth budget 2*(bits - 1) = 2*floor(log2 n); for n = 100 that is
        // 2*6 = 12. A single element gives a budget of 0.
        ctx->SetS32(3, ctx->GetS32(5) + -1);
        {
            long prod = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)prod;
            ctx->HI = (ulong)(int)(prod >> 32);
            ctx->SetS32(2, (int)prod);
        }
        ctx->SetS32(18, (int)ctx->GetU32(3) << 1);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // Ranges of 28 elements or fewer skip partitioning. The loop below is entered only when at
        // least 29 elements remain and the budget is positive.
        ctx->SetU64(2, ctx->GetS64(2) < 29L ? 1UL : 0UL);
        bool branchCond11 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 19 holds the current end of the part still being partitioned. It starts at last
        // and later moves to each cut.
        ctx->SetU64(19, ctx->GetU64(30) + ctx->GetU64(0));
        if (!branchCond11 && ctx->GetS64(18) > 0L)
        {
            // Register 22 keeps the divide-by-3 multiplier for the rest of the function. Register
            // 2 is primed with the low product 4n, which the middle-index step at the top of the
            // loop expects.
            ctx->SetS32(22, unchecked((int)0xAAAA0000u));
            ctx->SetU64(22, ctx->GetU64(22) | 0xAAABu);
            {
                long prod = (long)ctx->GetS32(4) * (long)ctx->GetS32(22);
                ctx->LO = (ulong)(int)prod;
                ctx->HI = (ulong)(int)(prod >> 32);
                ctx->SetS32(2, (int)prod);
            }
            bool branchCond9;
            do
            {
                // The middle index is n/2 rounded toward zero: the sign bit of 4n is added before
                // the final shift. With n = 100 the middle element is index 50, byte offset 600.
                // Register 17 points at the last element, end - 12.
                ctx->SetS32(5, 0xC);
                ctx->SetS32(17, (ctx->GetS32(19) + -12));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(3, ((int)ctx->GetU32(2) >>> 31));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                {
                    long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
                    ctx->LO = (ulong)(int)prod;
                    ctx->HI = (ulong)(int)(prod >> 32);
                    ctx->SetS32(3, (int)prod);
                }
                ctx->SetS32(16, (ctx->GetS32(3) + ctx->GetS32(20)));
                {
                    uint __addr = ctx->GetU32(21);
                    // Register 31 receives the address execution resumes at after the indirect
                    // call, as the MIPS call convention expects; each call site uses its own
                    // value.
                    ctx->SetU64(31, (ulong)0x40ED14u);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(__addr, ctx, ram);
                    // Median of three. If first orders before middle, the pivot is middle when
                    // middle orders before last-1; otherwise it is last-1 if first orders before
                    // last-1, and first if not. Register 4 ends as the address of the chosen
                    // element.
                    bool branchCond49 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    if (!branchCond49)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        uint __addr5 = ctx->GetU32(21);
                        ctx->SetU64(31, (ulong)0x40ED28u);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(__addr5, ctx, ram);
                        bool branchCond55 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        if (!branchCond55)
                        {
                            bool branchCond5 = true;
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            if (branchCond5)
                                goto L0;
                        }
                        uint __addr1 = ctx->GetU32(21);
                        ctx->SetU64(31, (ulong)0x40ED40u);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(__addr1, ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        bool branchCond6 = true;
                        if (ctx->GetU64(2) == 0UL) ctx->SetU64(4, ctx->GetU64(20));
                        if (branchCond6)
                            goto L0;
                    }

                    // Here first does not order before middle. If first orders before last-1 the
                    // pivot is first. Otherwise it is last-1 when middle orders before last-1, and
                    // middle when it does not.
                    uint __addr2 = ctx->GetU32(21);
                    ctx->SetU64(31, (ulong)0x40ED54u);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(__addr2, ctx, ram);
                    bool branchCond7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    if (!branchCond7)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        uint __addr3 = ctx->GetU32(21);
                        ctx->SetU64(31, (ulong)0x40ED68u);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(__addr3, ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (ctx->GetU64(2) == 0UL) ctx->SetU64(4, ctx->GetU64(16));
                    }
                    L0: ;
                }
                // The pivot is copied to sp+0 as 8 bytes through an unaligned left/right
                // doubleword pair plus one word at +8. Swaps move elements during partitioning, so
                // comparing against this copy keeps the pivot value fixed while its original slot
                // changes.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(4));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                // Each partition pass spends one unit of the depth budget.
                ctx->SetS32(18, ctx->GetS32(18) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
                // Two-pointer partition: register 17 walks up from the start and register 16 walks
                // down from the end. The outer do-loop moves register 16 back one element before
                // each pair of scans.
                ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                bool branchCond41;
                do
                {
                    ctx->SetS32(16, ctx->GetS32(16) + -12);
                    do
                    {
                        // Advances the left pointer while its element orders before the pivot
                        // copy.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        uint __addr = ctx->GetU32(21);
                        ctx->SetU64(31, (ulong)0x40EDACu);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(__addr, ctx, ram);
                        // Register 17 stops on the first element that does not order before the
                        // pivot.
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(17, ctx->GetS32(17) + 12);
                    } while (true);
                    bool branchCond14 = true;
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    if (branchCond14)
                        goto L2;
                    L1: ;
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    L2: ;
                    // Moves the right pointer down while the pivot orders before its element.
                    // Register 4 must point at the pivot copy again on every pass, which is why L1
                    // reloads it.
                    uint __addr4 = ctx->GetU32(21);
                    ctx->SetU64(31, (ulong)0x40EDCCu);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(__addr4, ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + -12);
                        goto L1;
                    }
                    // If the left pointer is no longer below the right one, the scans have crossed
                    // and register 17 is the cut point. Register 5 is set to the current end
                    // first, so the call after the loop receives it.
                    ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(16) ? 1UL : 0UL);
                    bool branchCond40 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    if (branchCond40) break;
                    // Swap through sp+32: the left element is saved there, the right element is
                    // copied into the left slot, and the saved copy goes into the right slot. Each
                    // element is moved as 8 bytes plus a 4-byte word.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(17) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(17));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 39u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 32u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(6));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 39u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 32u);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(16) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));

                    // After a swap the outer loop repeats unconditionally. It is left only through
                    // the crossing test, and register 17 first steps past the swapped element.
                    branchCond41 = true;
                    ctx->SetS32(17, ctx->GetS32(17) + 12);
                } while (branchCond41);
                // sub_00413E90 receives the cut in register 4, the current end in 5, the remaining
                // budget in 6 and the comparator in 7, covering [cut, end). This function then
                // continues with [first, cut).
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                {
                    ctx->SetU64(31, (ulong)0x40EE44u);
                    ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_00413E90(ctx, ram);
                }
                // The cut becomes the new end. The loop exits when 28 or fewer elements remain, or
                // when the budget has dropped to zero.
                ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(19) - ctx->GetS32(20));
                {
                    long prod = (long)ctx->GetS32(4) * (long)ctx->GetS32(22);
                    ctx->LO = (ulong)(int)prod;
                    ctx->HI = (ulong)(int)(prod >> 32);
                    ctx->SetS32(2, (int)prod);
                }
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetS64(2) < 29L ? 1UL : 0UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) break;
                branchCond9 = ctx->GetS64(18) > 0L;
                {
                    // Recomputes 4n into register 2 for the middle-index step of the next pass.
                    long prod = (long)ctx->GetS32(4) * (long)ctx->GetS32(22);
                    ctx->LO = (ulong)(int)prod;
                    ctx->HI = (ulong)(int)(prod >> 32);
                    ctx->SetS32(2, (int)prod);
                }
            } while (branchCond9);
        }

        // Runs only when register 18 is zero here. That happens when the last pass used up the
        // budget, including on its final pass, or for a single-element range, whose budget is 0.
        // The range [first, end) is passed to sub_0040EA20 with first, end and the comparator in
        // registers 4 to 6.
        if (ctx->GetU64(18) == ctx->GetU64(0)) {
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            {
                ctx->SetU64(31, (ulong)0x40EE80u);
                ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                sub_0040EA20(ctx, ram);
            }
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            // The pop loop treats the range as a heap rooted at first, with element counts taken
            // from end - first.
            ctx->SetS32(2, unchecked((int)0xAAAA0000u));
            ctx->SetS32(4, ctx->GetS32(5) - ctx->GetS32(20));
            ctx->SetU64(2, ctx->GetU64(2) | 0xAAABu);
            {
                long prod = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)prod;
                ctx->HI = (ulong)(int)(prod >> 32);
                ctx->SetS32(2, (int)prod);
            }
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // n < 2 means 0 or 1 element, so there is nothing to pop.
            ctx->SetU64(2, ctx->GetS64(2) < 2L ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(22, unchecked((int)0xAAAA0000u));
                ctx->SetU64(22, ctx->GetU64(22) | 0xAAABu);
                {
                    long prod = (long)ctx->GetS32(4) * (long)ctx->GetS32(22);
                    ctx->LO = (ulong)(int)prod;
                    ctx->HI = (ulong)(int)(prod >> 32);
                    ctx->SetS32(3, (int)prod);
                }
                bool branchCond8;
                do
                {
                    // Pop step. The last element at end - 12 is read with offsets that wrap as
                    // unsigned values: 4294967284u is -12, 4294967291u is -5 (-12 + 7) and
                    // 4294967292u is -4. It is saved at sp+112, and the root at first moves into
                    // that last slot.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 4294967291u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 4294967284u);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967292u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 119u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 112u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(7));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(20) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(20));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 4294967291u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 4294967284u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294967292u, ctx->GetU32(4));
                    // Sift-down starts with child index 2, the right child of the root hole at
                    // index 0. Register 18 is the heap size after the pop, n - 1, and register 23
                    // is the new end.
                    ctx->SetS32(16, 2);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 119u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 112u);
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 135u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 128u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(9));
                    // Register 23 = end - 12 is kept here because register 5 is reused as an
                    // argument inside the sift-down loop.
                    ctx->SetS32(23, (ctx->GetS32(5) + -12));
                    ctx->SetS32(3, ctx->GetS32(3) >> 2);
                    ctx->SetS32(18, (ctx->GetS32(3) + -1));
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL);
                    bool branchCond42 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branchCond42) {
                        ctx->SetS32(19, 0xC);
                        bool branchCond37;
                        // Compares the right child (index c) against the left child (c - 1). When
                        // the right orders before the left, the left is taken instead. The chosen
                        // child moves up into the hole, the hole becomes that child, and the next
                        // right child is 2*hole + 2. Example: from hole 0, c = 2 picks index 1 or
                        // 2; from hole 2 the next c is 6.
                        do
                        {
                            {
                                long prod = (long)ctx->GetS32(16) * (long)ctx->GetS32(19);
                                ctx->LO = (ulong)(int)prod;
                                ctx->HI = (ulong)(int)(prod >> 32);
                                ctx->SetS32(4, (int)prod);
                            }
                            ctx->SetS32(5, (ctx->GetS32(4) + -12));
                            ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
                            {
                                uint __addr = ctx->GetU32(21);
                                ctx->SetU64(31, (ulong)0x40EF2Cu);
                                ctx->SetS32(5, ctx->GetS32(20) + ctx->GetS32(5));
                                RuntimeDispatcher.CallIndirect(__addr, ctx, ram);
                                // Register 3 holds c - 1, so the child choice below only needs a
                                // conditional copy.
                                ctx->SetS32(3, (ctx->GetS32(16) + -1));
                            }
                            {
                                long prod = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                                ctx->LO = (ulong)(int)prod;
                                ctx->HI = (ulong)(int)(prod >> 32);
                                ctx->SetS32(4, (int)prod);
                            }
                            if (ctx->GetU64(2) != 0UL) ctx->SetU64(16, ctx->GetU64(3));
                            {
                                long prod = (long)ctx->GetS32(16) * (long)ctx->GetS32(19);
                                ctx->LO = (ulong)(int)prod;
                                ctx->HI = (ulong)(int)(prod >> 32);
                                ctx->SetS32(2, (int)prod);
                            }
                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, (ctx->GetS32(4) + ctx->GetS32(20)));
                            ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(20)));
                            // The next right child 2*hole + 2 is formed here and tested against
                            // the size in register 18 at the loop end.
                            ctx->SetS32(2, (int)ctx->GetU32(17) << 1);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(5));
                            ctx->SetS32(16, (ctx->GetS32(2) + 2));
                            ctx->SetU64(3, ctx->GetS64(16) < ctx->GetS64(18) ? 1UL : 0UL);
                            branchCond37 = !(ctx->GetU64(3) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(7));
                        } while (branchCond37);
                    }

                    // If c stopped exactly at the heap size, the hole has only a left child at c -
                    // 1, which moves up one more level. Otherwise register 16 simply takes the
                    // hole index. Example: size 4 and hole 1 give c = 4, so index 3 moves into
                    // slot 1.
                    if (!(ctx->GetU64(16) == ctx->GetU64(18))) {
                        ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                    } else {
                        ctx->SetS32(2, 0xC);
                        ctx->SetS32(4, 0xC);
                        {
                            long prod = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
                            ctx->LO = (ulong)(int)prod;
                            ctx->HI = (ulong)(int)(prod >> 32);
                            ctx->SetS32(2, (int)prod);
                        }
                        {
                            long prod = (long)ctx->GetS32(16) * (long)ctx->GetS32(4);
                            ctx->LO = (ulong)(int)prod;
                            ctx->HI = (ulong)(int)(prod >> 32);
                            ctx->SetS32(4, (int)prod);
                        }
                        // Register 17 becomes c - 1, and the load uses the wrapped offsets -12, -5
                        // and -4 from element c to reach element c - 1.
                        ctx->SetS32(17, (ctx->GetS32(16) + -1));
                        ctx->SetS32(3, (ctx->GetS32(2) + ctx->GetS32(20)));
                        ctx->SetS32(2, (ctx->GetS32(4) + ctx->GetS32(20)));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 4294967291u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 4294967284u);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(6));
                        ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                    }

                    // The saved value, copied via sp+128 to sp+160, is pushed up from the hole.
                    // While the hole is above 0 and its parent orders before the value, the parent
                    // moves down into the hole.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 135u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 128u);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 167u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 160u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetU32(2));
                    bool branchCond26 = true;
                    ctx->SetS32(2, (ctx->GetS32(16) + -1));
                    if (branchCond26)
                        goto L4;
                    L3: ;
                    ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(3, (ctx->GetS32(2) + ctx->GetS32(20)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(17));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3));
                    ctx->SetS32(2, (ctx->GetS32(16) + -1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(5));
                    L4: ;
                    // A hole at index 0 has no parent, so the push stops at the root.
                    bool branchCond27 = ctx->GetS64(16) <= 0L;
                    // The parent index is computed with an arithmetic shift of hole - 1: hole 5
                    // gives parent 2, and hole 6 also gives 2.
                    ctx->SetS32(18, (ctx->GetS32(2) >> 1));
                    if (!branchCond27)
                    {
                        ctx->SetS32(19, 0xC);
                        ctx->SetS32(5, (ctx->GetS32(29) + 160));
                        {
                            long prod = (long)ctx->GetS32(18) * (long)ctx->GetS32(19);
                            ctx->LO = (ulong)(int)prod;
                            ctx->HI = (ulong)(int)(prod >> 32);
                            ctx->SetS32(2, (int)prod);
                        }
                        // Compares the parent element with the saved value at sp+160. A nonzero
                        // result moves the parent down via L3, where register 2 already holds the
                        // old hole's byte offset.
                        ctx->SetS32(17, (ctx->GetS32(2) + ctx->GetS32(20)));
                        uint __addr = ctx->GetU32(21);
                        ctx->SetU64(31, (ulong)0x40F014u);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(__addr, ctx, ram);
                        bool branchCond45 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        {
                            long prod = (long)ctx->GetS32(16) * (long)ctx->GetS32(19);
                            ctx->LO = (ulong)(int)prod;
                            ctx->HI = (ulong)(int)(prod >> 32);
                            ctx->SetS32(2, (int)prod);
                        }
                        if (branchCond45)
                            goto L3;
                    }

                    // Writes the value into the final hole and shrinks the heap end to register
                    // 23. The loop repeats while at least 2 elements remain, and register 3 is
                    // primed with 4n for the next pass.
                    ctx->SetS32(2, 0xC);
                    ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                    {
                        long prod = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)prod;
                        ctx->HI = (ulong)(int)(prod >> 32);
                        ctx->SetS32(2, (int)prod);
                    }
                    ctx->SetS32(4, (ctx->GetS32(5) - ctx->GetS32(20)));
                    ctx->SetS32(3, (ctx->GetS32(2) + ctx->GetS32(20)));
                    {
                        long prod = (long)ctx->GetS32(4) * (long)ctx->GetS32(22);
                        ctx->LO = (ulong)(int)prod;
                        ctx->HI = (ulong)(int)(prod >> 32);
                        ctx->SetS32(2, (int)prod);
                    }
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 167u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 160u);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(7));
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetU64(2, ctx->GetS64(2) < 2L ? 1UL : 0UL);
                    branchCond8 = ctx->GetU64(2) == ctx->GetU64(0);
                    {
                        long prod = (long)ctx->GetS32(4) * (long)ctx->GetS32(22);
                        ctx->LO = (ulong)(int)prod;
                        ctx->HI = (ulong)(int)(prod >> 32);
                        ctx->SetS32(3, (int)prod);
                    }
                } while (branchCond8);
            }
        }

        // The final phase uses the original byte length from sp+176, not the shrunk end. Ranges of
        // 29 or more elements take the two-part insertion below; smaller ones take the fully
        // guarded pass after it.
        ctx->SetS32(2, unchecked((int)0xAAAA0000u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(2, ctx->GetU64(2) | 0xAAABu);
        {
            long prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)prod;
            ctx->HI = (ulong)(int)(prod >> 32);
            ctx->SetS32(2, (int)prod);
        }
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, ctx->GetS64(2) < 29L ? 1UL : 0UL);
        bool branchCond3 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 19 = first + 336, the end of the first 28 elements (336 / 12). Register 22
        // receives the same address as the stop value for the guarded part.
        ctx->SetS32(19, (ctx->GetS32(20) + 336));
        if (!branchCond3) {
            bool branchCond2 = ctx->GetU64(20) == ctx->GetU64(19);
            ctx->SetU64(22, ctx->GetU64(19) + ctx->GetU64(0));
            if (!branchCond2) {
                ctx->SetS32(2, (ctx->GetS32(20) + 12));
                if (ctx->GetU64(2) == ctx->GetU64(19)) {
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                    goto L7;
                }
                bool branchCond40;
                do
                {
                    // Guarded insertion over the first 28 elements. The element at register 2 is
                    // saved at sp+0, register 16 is the hole and 17 the slot before it, and
                    // register 18 marks the next element to insert.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(5));
                    ctx->SetS32(17, (ctx->GetS32(2) + -12));
                    bool branchCond38 = true;
                    ctx->SetS32(18, (ctx->GetS32(2) + 12));
                    if (branchCond38)
                        goto L6;
                    L5: ;
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(17));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(9));
                    ctx->SetS32(16, (ctx->GetS32(16) + -12));
                    ctx->SetS32(17, (ctx->GetS32(17) + -12));
                    L6: ;
                    // The scan stops when the hole reaches first, so it never reads before the
                    // range. Otherwise, while the saved value orders before the previous element,
                    // that element shifts up by 12 bytes.
                    bool branchCond39 = ctx->GetU64(16) == ctx->GetU64(20);
                    // Register 4 points at the saved value and register 5 at the element before
                    // the hole, so the call asks whether the value orders before that element.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    if (!branchCond39) {
                        uint __addr = ctx->GetU32(21);
                        ctx->SetU64(31, (ulong)0x40F0E8u);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(__addr, ctx, ram);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L5;
                    }

                    // The saved value goes into the hole, and register 2 advances one element
                    // until it reaches first + 336.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16));
                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                    branchCond40 = !(ctx->GetU64(2) == ctx->GetU64(22));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(5));
                } while (branchCond40);
            }

            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            L7: ;
            // Unguarded insertion from first + 336 up to last. It shifts elements the same way,
            // but has no test against first, so each scan stops only when the comparator returns
            // zero for the element before the hole.
            bool branchCond46 = ctx->GetU64(2) == ctx->GetU64(30);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
            if (branchCond46)
                goto L12;
            bool branchCond44;
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(9));
                ctx->SetS32(16, (ctx->GetS32(2) + -12));
                bool branchCond47 = true;
                ctx->SetS32(18, (ctx->GetS32(2) + 12));
                if (branchCond47)
                    goto L9;
                L8: ;
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(6));
                ctx->SetS32(17, (ctx->GetS32(17) + -12));
                ctx->SetS32(16, (ctx->GetS32(16) + -12));
                L9: ;
                // Register 4 is the saved value at sp+0 and register 5 the element before the
                // hole. A nonzero result jumps to L8 to shift that element up.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                uint __addr = ctx->GetU32(21);
                ctx->SetU64(31, (ulong)0x40F174u);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(__addr, ctx, ram);
                bool branchCond43 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                if (branchCond43)
                    goto L8;
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(17) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(17));
                // Advances to the next element until last is reached.
                branchCond44 = !(ctx->GetU64(2) == ctx->GetU64(30));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
            } while (branchCond44);
            bool branchCond48 = true;
            // Register 16 is reloaded here because it served as a scan pointer. The jump skips the
            // duplicate reload in the shared restore.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
            if (branchCond48)
                goto L12;
        }

        // For fewer than 29 elements a single guarded insertion pass runs over the whole range. An
        // empty range, or a one-element range where first + 12 equals last, jumps past the
        // register reloads already done here.
        bool branchCond56 = ctx->GetU64(20) == ctx->GetU64(30);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        if (branchCond56)
            goto L12;
        ctx->SetS32(2, (ctx->GetS32(20) + 12));
        bool branchCond57 = ctx->GetU64(2) == ctx->GetU64(30);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        if (branchCond57)
            goto L13;
        bool branchCond52;
        do
        {
            // Same guarded insertion step as for the first 28 elements, but running up to last.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(7));
            ctx->SetS32(17, (ctx->GetS32(2) + -12));
            bool branchCond50 = true;
            ctx->SetS32(18, (ctx->GetS32(2) + 12));
            if (branchCond50)
                goto L11;
            L10: ;
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            ctx->SetS32(16, (ctx->GetS32(16) + -12));
            ctx->SetS32(17, (ctx->GetS32(17) + -12));
            L11: ;
            // Reaching first ends the shift without calling the comparator. The value is then
            // written at first.
            bool branchCond51 = ctx->GetU64(16) == ctx->GetU64(20);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!branchCond51) {
                uint __addr = ctx->GetU32(21);
                ctx->SetU64(31, (ulong)0x40F210u);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(__addr, ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L10;
            }

            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16));
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            // Register 2 moves to the next element, and the pass ends once it equals last.
            branchCond52 = !(ctx->GetU64(2) == ctx->GetU64(30));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(7));
        } while (branchCond52);
    }

    // Restores every register saved on entry from the same offsets used in the prologue. Labels
    // L12 and L13 let paths that already reloaded registers 16 or 17 skip those reads.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
    L12: ;
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
    L13: ;
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
    // The reloaded return address is the one the caller passed. Every call in between replaced
    // register 31.
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
    ctx->SetS32(29, ctx->GetS32(29) + 352);
    // Releases the 352-byte frame and returns through RuntimeDispatcher.OnReturn with the restored
    // register 31.
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

}
