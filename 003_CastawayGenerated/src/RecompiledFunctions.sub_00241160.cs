/*
 * Rearranges an array of 32-bit words in guest memory into a heap ordered by a guest comparator,
 * working on the emulated MIPS registers and stack. $a0 and $a1 give the array's begin and end
 * addresses, and $a2 holds the comparator. The comparator is called through
 * RuntimeDispatcher.CallIndirect with two element addresses and answers nonzero in $v0. The outer
 * loop walks parent indices from the last one down to zero. Each value is first sifted down by
 * promoting the preferred child, then sifted back up past any parent the comparator ranks below
 * it.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions from PS2 ELF binary.
/// </summary>
public static partial class RecompiledFunctions
{
    // sub_00241160 @ 0x00241160
    public static unsafe void sub_00241160(CpuContext* ctx, byte* ram)
    {
        // Entry trampoline: invoke registered recompiled function if present
        if (RuntimeDispatcher.CheckEntry(0x00241160u, ctx, ram))
            return;
        // Prologue (saves $s0-$s7, $fp, $ra)
        ctx->SetS32(29, (ctx->GetS32(29) + -176));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(19));
        // $s3 keeps the array base for the whole call, since $a0 is overwritten before every
        // comparator call.
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(21));
        // Element count is the byte length divided by 4: begin 0x1000 and end 0x1014 give 0x14
        // bytes and a count of 5 in $s5.
        ctx->SetS32(5, (ctx->GetS32(5) - ctx->GetS32(19)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(30));
        ctx->SetS32(21, (ctx->GetS32(5) >> 2));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(17));
        // $fp keeps the comparator address because $a2 is not preserved across calls.
        ctx->SetU64(30, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(18));
        // With fewer than two elements there is nothing to order, so the body is skipped and only
        // the epilogue runs.
        ctx->SetU64(2, (ulong)((ctx->GetS64(21) < 2) ? 1 : 0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(23));
        bool cond_0 = ((ctx->GetU64(2) != ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        if (!cond_0)
        {
            // The last parent index is (count - 2) >> 1, which is 1 for count 5. $s4 starts one
            // higher, at 2, because the loop decrements before use, and $s7 points one element
            // past that parent.
            ctx->SetS32(2, (ctx->GetS32(21) + -2));
            ctx->SetS32(2, (ctx->GetS32(2) >> 1));
            ctx->SetS32(20, (ctx->GetS32(2) + 1));
            ctx->SetS32(3, ((int)ctx->GetU32(20) << 2));
            ctx->SetS32(23, (ctx->GetS32(3) + ctx->GetS32(19)));
            bool loop_1;
            do
            {
                // $s4 becomes the index being placed (1, then 0 for count 5) and $s7 its address;
                // the loop ends after index 0.
                ctx->SetS32(20, (ctx->GetS32(20) + -1));
                ctx->SetS32(23, (ctx->GetS32(23) + -4));
                ctx->SetS32(2, ((int)ctx->GetU32(20) << 1));
                // $s6 holds the value lifted out of that slot, which becomes a hole for later
                // steps to fill.
                ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23))));
                // $s0 is the right child 2i+2 and $s1 the hole index.
                ctx->SetS32(16, (ctx->GetS32(2) + 2));
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(21)) ? 1 : 0));
                bool cond_2 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                ctx->SetU64(17, (ctx->GetU64(20) + ctx->GetU64(0)));
                if (cond_2)
                {
                    bool loop_3;
                    do
                    {
                        // The comparator gets (&right, &left) in $a0/$a1; a nonzero result picks
                        // the left child instead.
                        ctx->SetS32(4, ((int)ctx->GetU32(16) << 2));
                        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(19)));
                        {
                            uint __ft = ctx->GetU32(30);
                            // The return address is set before the indirect call, as a MIPS jal
                            // would do.
                            ctx->SetU64(31, 0x002411E8u);
                            ctx->SetS32(5, (ctx->GetS32(4) + -4));
                            RuntimeDispatcher.CallIndirect(__ft, ctx, ram);
                        }
                        ctx->SetS32(3, (ctx->GetS32(16) + -1));
                        ctx->SetS32(5, ((int)ctx->GetU32(17) << 2));
                        if ((ctx->GetU64(2) != 0ul))
                        {
                            // $v0 still holds the comparator result here, so only a nonzero result
                            // steps back to the left child.
                            ctx->SetU64(16, (ctx->GetU64(3)));
                        }
                        ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(19)));
                        ctx->SetS32(2, ((int)ctx->GetU32(16) << 2));
                        ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(19)));
                        ctx->SetS32(3, ((int)ctx->GetU32(17) << 1));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                        ctx->SetS32(16, (ctx->GetS32(3) + 2));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(21)) ? 1 : 0));
                        loop_3 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                        // The chosen child moves up into the hole, the hole moves to that child,
                        // and the next right child 2h+2 is tested against count.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5)), (ctx->GetU32(4)));
                    } while (loop_3);
                }
                // A right child index equal to count means only a left child exists. For count 2
                // and hole 0, child 2 equals count, so left child 1 moves up and the hole becomes
                // 1.
                bool cond_4 = ((ctx->GetU64(16) != ctx->GetU64(21)));
                ctx->SetS32(2, (ctx->GetS32(17) + -1));
                if (!cond_4)
                {
                    ctx->SetS32(2, ((int)ctx->GetU32(16) << 2));
                    ctx->SetS32(3, ((int)ctx->GetU32(17) << 2));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(19)));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(19)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0xFFFFFFFCu)));
                    ctx->SetS32(17, (ctx->GetS32(16) + -1));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), (ctx->GetU32(4)));
                    ctx->SetS32(2, (ctx->GetS32(17) + -1));
                }
                // The first pass enters at the parent test without copying; $s2 = (hole - 1) >> 1
                // is the hole's parent.
                int __blk = 1;
                ctx->SetS32(18, (ctx->GetS32(2) >> 1));
                if (__blk != 0) goto label_5;
                // Reached only after the comparator accepted: the parent value moves down into the
                // hole and the hole rises to the parent.
                label_6:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                ctx->SetU64(17, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(19)));
                ctx->SetS32(3, (ctx->GetS32(17) + -1));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), (ctx->GetU32(4)));
                ctx->SetS32(18, (ctx->GetS32(3) >> 1));
                // Sifting up stops at the index this pass started from, so lower indices are not
                // touched.
                label_5:
                ctx->SetU64(2, (ulong)((ctx->GetS64(20) < ctx->GetS64(17)) ? 1 : 0));
                bool cond_7 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                ctx->SetS32(2, ((int)ctx->GetU32(18) << 2));
                if (cond_7)
                {
                    // The lifted value is stored at the frame base so the comparator can take its
                    // address; the call is comp(&parent, &value).
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetU32(22)));
                    ctx->SetS32(16, (ctx->GetS32(2) + ctx->GetS32(19)));
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    {
                        uint __ft = ctx->GetU32(30);
                        ctx->SetU64(31, 0x00241288u);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        RuntimeDispatcher.CallIndirect(__ft, ctx, ram);
                    }
                    bool cond_8 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                    ctx->SetS32(2, ((int)ctx->GetU32(17) << 2));
                    // A nonzero answer means the parent ranks below the value, so the climb
                    // continues; $v0 already holds hole*4 for the copy.
                    if (cond_8) goto label_6;
                }
                // Otherwise the climb is over and the lifted value is written into the final hole.
                ctx->SetS32(2, ((int)ctx->GetU32(17) << 2));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(19)));
                loop_1 = ((ctx->GetU64(20) != ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), (ctx->GetU32(22)));
            } while (loop_1);
        }
        // Callee-saved registers come back at full 128-bit width, then $ra, before the frame is
        // popped.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 176));
        // Control returns through the dispatcher to the caller address reloaded into $ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
