/*
 * Orders a range of 32-bit words in place by a caller-supplied comparator, then provides a second
 * routine that fills a small block on the stack and makes two calls. sub_00350758 takes the first
 * address in r4, the end address in r5, a depth budget in r6 and the comparator's address in r7.
 * It runs median-of-three quicksort, recursing on the right part and looping on the left. When the
 * budget reaches zero on a long range, it switches to heap ordering through sub_00340180 and an
 * inline pop loop. Each routine keeps its saved registers in a frame below register 29, the stack
 * pointer, and restores them before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_00350758 @ 0x00350758
        public static unsafe void sub_00350758(CpuContext* ctx, byte* ram)
        {
            // A true result skips the whole body, so no frame is built and no register changes.
            if (RuntimeDispatcher.CheckEntry(0x00350758u, ctx, ram))
                return;

            // The 160-byte frame holds the pivot copy at sp+0, the held heap value at sp+8, the
            // saved r31 at sp+16, and the callee-saved r16–r23 in 16-byte slots from sp+32 up.
            ctx->SetS32(29, (ctx->GetS32(29) + -160));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
            // Adding register 0 is a copy. The arguments move into callee-saved registers so they
            // survive every comparator call: r20 is first, r23 is end, r22 is depth, r21 is the
            // comparator.
            ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetU64(23, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
            ctx->SetS32(4, (ctx->GetS32(23) - ctx->GetS32(20)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
            // The byte span shifted right by 2 gives the element count used by the size test
            // below.
            ctx->SetS32(2, (ctx->GetS32(4) >> 2));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
            ctx->SetU64(22, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
            ctx->SetU64(21, (ctx->GetU64(7) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
            // Ranges under 29 elements skip partitioning. For example, a span of 112 bytes is 28
            // elements and exits, while 116 bytes is 29 and continues.
            ctx->SetU64(2, ((ctx->GetS64(2) < (long)(29)) ? 1UL : 0UL));
            bool branchTaken_00350764 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            if (branchTaken_00350764) goto L_003508D4;
            // A depth of zero or below also skips partitioning. Only a depth of exactly zero
            // reaches the heap fallback at L_003508D4.
            bool negative_00350768 = ctx->GetS64(22) <= 0L;
            // r3 takes the sign bit of the byte span, so the halving below rounds toward zero.
            ctx->SetS32(3, ((int)((uint)(ctx->GetU32(4)) >> 31)));
            if (negative_00350768) goto L_003508D4;
            L_0035076C:
            ctx->SetS32(2, (ctx->GetS32(4) >> 2));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetU64(16, (ctx->GetU64(20) + ctx->GetU64(0)));
            // The midpoint index is half the count. For 40 elements (160 bytes), r2 is 40, halves
            // to 20 and scales to 80 bytes, so r18 points at element 20.
            ctx->SetS32(2, (ctx->GetS32(2) >> 1));
            ctx->SetU64(17, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) << 2));
            // r19 points at the last element, and r16 and r17 start as scan cursors at first and
            // end.
            ctx->SetS32(19, (ctx->GetS32(23) + -4));
            ctx->SetS32(18, (ctx->GetS32(2) + ctx->GetS32(20)));
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            uint callTarget_00350778;
            callTarget_00350778 = ctx->GetU32(21);
            ctx->SetU64(31, 3475412);
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            // The comparator gets two element addresses, not values. A nonzero r2 means the first
            // argument orders before the second.
            RuntimeDispatcher.CallIndirect(callTarget_00350778, ctx, ram);
            // This is the median-of-three decision tree over first, mid and last. Each path leaves
            // the address of the median element in r4 and skips the remaining comparisons.
            bool __cond_00350780 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            if (__cond_00350780) goto L_003507A4;
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            uint callTarget_00350790;
            callTarget_00350790 = ctx->GetU32(21);
            ctx->SetU64(31, 3475432);
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            RuntimeDispatcher.CallIndirect(callTarget_00350790, ctx, ram);
            bool __cond_00350798 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            if (__cond_00350798) goto L_0035079C;
            bool branchTaken_0035079C = true;
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            if (branchTaken_0035079C) goto L_003507DC;
            L_0035079C:
            uint callTarget_003507A0;
            callTarget_003507A0 = ctx->GetU32(21);
            ctx->SetU64(31, 3475456);
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            RuntimeDispatcher.CallIndirect(callTarget_003507A0, ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            // The comparator at 0x3507A0 was (first, last), so r4 keeps last when first orders
            // before it and becomes first otherwise.
            if (ctx->GetU64(2) == 0L) ctx->SetU64(4, ctx->GetU64(20));
            bool branchTaken_003507AC = true;
            if (branchTaken_003507AC) goto L_003507DC;
            L_003507A4:
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            uint callTarget_003507AC;
            callTarget_003507AC = ctx->GetU32(21);
            ctx->SetU64(31, 3475476);
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            RuntimeDispatcher.CallIndirect(callTarget_003507AC, ctx, ram);
            bool __cond_003507B4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            if (__cond_003507B4) goto L_003507DC;
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            uint callTarget_003507C0;
            callTarget_003507C0 = ctx->GetU32(21);
            ctx->SetU64(31, 3475496);
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            RuntimeDispatcher.CallIndirect(callTarget_003507C0, ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (ctx->GetU64(2) != 0L) goto L_003507DC;
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));

            L_003507DC:
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
            // The recursive call gets depth minus one, so the budget drops by one per level.
            ctx->SetS32(18, (ctx->GetS32(22) + -1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(2));
            L_003507E8:
            ctx->SetS32(17, (ctx->GetS32(17) + -4));
            L_003507F0:
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            uint callTarget_003507F8;
            callTarget_003507F8 = ctx->GetU32(21);
            ctx->SetU64(31, 3475540);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            // The left cursor advances while its element orders before the pivot. There is no
            // bounds check, and on the first pass the median element inside the range stops the
            // scan.
            RuntimeDispatcher.CallIndirect(callTarget_003507F8, ctx, ram);
            bool branchTaken_00350800 = ctx->GetU64(2) == ctx->GetU64(0);
            if (branchTaken_00350800) goto L_00350814;
            ctx->SetS32(16, (ctx->GetS32(16) + 4));
            bool __cond_00350810 = true;
            if (__cond_00350810) goto L_003507F0;
            L_00350814:
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));

            uint callTarget_0035081C;
            callTarget_0035081C = ctx->GetU32(21);
            ctx->SetU64(31, 3475572);
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            // The right cursor retreats while the pivot orders before its element. Here the pivot
            // is the first argument.
            RuntimeDispatcher.CallIndirect(callTarget_0035081C, ctx, ram);
            bool __cond_00350824 = ctx->GetU64(2) == ctx->GetU64(0);
            if (__cond_00350824) goto L_00350840;
            ctx->SetS32(17, (ctx->GetS32(17) + -4));
            bool branchTaken_0035082C = true;
            if (branchTaken_0035082C) goto L_00350814;
            L_00350840:
            ctx->SetU64(2, ((ctx->GetU64(16) < ctx->GetU64(17)) ? 1UL : 0UL));
            bool __cond_00350844 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(22, (ctx->GetU64(18) + ctx->GetU64(0)));
            if (__cond_00350844) goto L_00350884;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            // The two out-of-place elements are swapped, and the left cursor steps past its slot
            // before the loop repeats.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(3));
            bool branchTaken_00350880 = true;
            ctx->SetS32(16, (ctx->GetS32(16) + 4));
            if (branchTaken_00350880) goto L_003507E8;
            L_00350884:
            ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(22) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(31, 3475644);
            // r23 is set to the cut before the call. The callee restores r23 on return, so
            // afterwards the loop works on first up to the cut.
            ctx->SetU64(23, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00350758(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(23) - ctx->GetS32(20)));
            ctx->SetS32(2, (ctx->GetS32(4) >> 2));
            // As at entry, the loop repeats on the left part only while it has at least 29
            // elements and depth is positive.
            ctx->SetU64(2, ((ctx->GetS64(2) < (long)(29)) ? 1UL : 0UL));
            bool __cond_00350890 = !(ctx->GetU64(2) == ctx->GetU64(0));
            if (__cond_00350890) goto L_003508D4;
            bool __cond_00350894 = ctx->GetS64(22) > 0L;
            ctx->SetS32(3, ((int)((uint)(ctx->GetU32(4)) >> 31)));
            if (__cond_00350894) goto L_0035076C;
            L_003508D4:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            // Only a zero depth leads into the heap fallback. Any other value returns through the
            // register restore.
            bool __cond_003508A0 = !(ctx->GetU64(22) == ctx->GetU64(0));
            if (__cond_003508A0) goto L_00350A0C;
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetU64(31, 3475696);
            ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
            // sub_00340180 receives first, end and the comparator. The pop loop below treats the
            // range as a heap ordered by that comparator.
            sub_00340180(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetS32(6, (ctx->GetS32(5) - ctx->GetS32(20)));
            ctx->SetS32(2, (ctx->GetS32(6) >> 2));
            // Fewer than two elements needs no popping, so the routine returns.
            ctx->SetU64(2, ((ctx->GetS64(2) < (long)(2)) ? 1UL : 0UL));
            bool __cond_003508B0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            if (__cond_003508B0) goto L_00350A0C;
            L_003508BC:
            ctx->SetS32(2, (ctx->GetS32(6) >> 2));
            // The load uses 32764 on a base 32768 lower, a net offset of −4. It reads the last
            // element into r19 before the top element overwrites that slot.
            ctx->SetS32(4, (ctx->GetS32(5) + -32768));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
            ctx->SetS32(18, (ctx->GetS32(2) + -1));
            ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32764u)));
            ctx->SetS32(16, 2);
            // r22 becomes the new end, and r18 is the heap length after this pop.
            ctx->SetS32(22, (ctx->GetS32(5) + -4));
            ctx->SetU64(17, (0UL + ctx->GetU64(0)));
            ctx->SetU64(2, ((ctx->GetS64(16) < ctx->GetS64(18)) ? 1UL : 0UL));
            bool __cond_003508DC = ctx->GetU64(2) == ctx->GetU64(0);
            // The top element moves to the last slot. The old last value waits in r19 while the
            // hole at index 0 sinks.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32764u, ctx->GetU32(3));
            if (__cond_003508DC) goto L_00350958;
            L_003508E4:
            ctx->SetS32(4, (int)((uint)(ctx->GetU32(16)) << 2));
            ctx->SetS32(5, (ctx->GetS32(4) + -4));
            ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
            uint callTarget_00350900;
            callTarget_00350900 = ctx->GetU32(21);
            ctx->SetU64(31, 3475788);
            ctx->SetS32(5, (ctx->GetS32(20) + ctx->GetS32(5)));
            RuntimeDispatcher.CallIndirect(callTarget_00350900, ctx, ram);
            ctx->SetS32(3, (ctx->GetS32(16) + -1));
            ctx->SetS32(5, (int)((uint)(ctx->GetU32(17)) << 2));
            // If the right child orders before the left, the left child (r16−1) is taken as the
            // larger.
            if (ctx->GetU64(2) == 0L) goto L_00350918;
            ctx->SetU64(16, (ctx->GetU64(3) + ctx->GetU64(0)));
            L_00350918:
            ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(20)));
            ctx->SetS32(2, (int)((uint)(ctx->GetU32(16)) << 2));
            ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(20)));
            // The chosen child fills the hole, the hole moves down to it, and the next right child
            // becomes 2*hole+2.
            ctx->SetS32(3, (int)((uint)(ctx->GetU32(17)) << 1));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            ctx->SetS32(16, (ctx->GetS32(3) + 2));
            ctx->SetU64(2, ((ctx->GetS64(16) < ctx->GetS64(18)) ? 1UL : 0UL));
            bool __cond_00350954 = !(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(4));
            if (__cond_00350954) goto L_003508E4;
            L_00350958:
            bool __cond_00350958 = !(ctx->GetU64(16) == ctx->GetU64(18));
            ctx->SetS32(2, (ctx->GetS32(17) + -1));
            if (__cond_00350958) goto L_003509B4;
            ctx->SetS32(2, (int)((uint)(ctx->GetU32(16)) << 2));
            ctx->SetS32(3, (int)((uint)(ctx->GetU32(17)) << 2));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(20)));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(20)));
            // The element read here is the lone left child at index r16−1.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 4u)));
            ctx->SetS32(17, (ctx->GetS32(16) + -1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(4));
            ctx->SetS32(2, (ctx->GetS32(17) + -1));
            L_003509B4:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(19));
            bool branchTaken_003509B8 = true;
            // The parent index is (hole−1)>>1. For hole 6 the parent is 2.
            ctx->SetS32(18, (ctx->GetS32(2) >> 1));
            if (branchTaken_003509B8) goto L_00350A04;
            L_003509BC:
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
            ctx->SetU64(17, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(20)));
            ctx->SetS32(3, (ctx->GetS32(17) + -1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(4));
            ctx->SetS32(18, (ctx->GetS32(3) >> 1));
            L_00350A04:
            bool negative_00350A04 = ctx->GetS64(17) <= 0L;
            ctx->SetS32(2, (int)((uint)(ctx->GetU32(18)) << 2));
            if (negative_00350A04) goto L_00350A30;
            ctx->SetS32(5, (ctx->GetS32(29) + 8));
            ctx->SetS32(16, (ctx->GetS32(20) + ctx->GetS32(2)));
            uint callTarget_00350A24;
            callTarget_00350A24 = ctx->GetU32(21);
            ctx->SetU64(31, 3475944);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            // While the parent orders before the held value, the parent moves down into the hole
            // and the hole climbs to it.
            RuntimeDispatcher.CallIndirect(callTarget_00350A24, ctx, ram);
            bool __cond_00350A2C = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)((uint)(ctx->GetU32(17)) << 2));
            if (__cond_00350A2C) goto L_003509BC;
            L_00350A30:
            ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)((uint)(ctx->GetU32(17)) << 2));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
            ctx->SetS32(6, (ctx->GetS32(5) - ctx->GetS32(20)));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(20)));
            ctx->SetS32(3, (ctx->GetS32(6) >> 2));
            // The loop repeats while the shrunken heap still has at least two elements.
            ctx->SetU64(3, ((ctx->GetS64(3) < (long)(2)) ? 1UL : 0UL));
            bool __cond_00350A54 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(4));
            if (__cond_00350A54) goto L_003508BC;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));

            L_00350A0C:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, (ctx->GetS32(29) + 160));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: sub_00350A40 @ 0x00350A40
        public static unsafe void sub_00350A40(CpuContext* ctx, byte* ram)
        {
            // A true result skips the body entirely.
            if (RuntimeDispatcher.CheckEntry(0x00350A40u, ctx, ram))
                return;

            // The 64-byte frame holds a three-word block at sp+0, a buffer at sp+16, the saved r31
            // at sp+32 and the saved r16 at sp+48.
            ctx->SetS32(29, (ctx->GetS32(29) + -64));
            // The incoming r6 is kept in r3, and r6 then takes the incoming r5 as an argument for
            // the first call.
            ctx->SetU64(3, (ctx->GetU64(6) + ctx->GetU64(0)));
            ctx->SetS32(2, 5111808);
            ctx->SetU64(6, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
            // The two immediates combine into one word, which is stored at sp+0 as the block's
            // first field.
            ctx->SetS32(2, (ctx->GetS32(2) + -16096));
            // Shifting left 16 and then arithmetically right 16 sign-extends the low halfword of
            // r7. For example, 0xFFFF becomes −1.
            ctx->SetS32(7, (int)((uint)(ctx->GetU32(7)) << 16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            // The first call receives the buffer at sp+16 in r4 and the block's address in r5. The
            // block holds the constant, the incoming r4 at sp+4 and the incoming r6 at sp+8.
            ctx->SetS32(4, (ctx->GetS32(29) + 16));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(2));
            ctx->SetS32(7, (ctx->GetS32(7) >> 16));
            ctx->SetU64(31, 3476092);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
            sub_001DF280(ctx, ram);
            // The first call's result is kept in callee-saved r16 across the second call.
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 3476108);
            // The second call receives the same block address with 2 in r5.
            ctx->SetS32(5, 2);
            sub_001DF498(ctx, ram);
            // The value returned to the caller is the first call's result, not the second's.
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            // The frame is released only after r31 and r16 are reloaded from it.
            ctx->SetS32(29, (ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}
