/*
 * Three routines work on guest memory through the CPU context, with register 29 as the stack
 * pointer, 31 as the return address, 4 to 8 as arguments and 2 as the result. sub_0025A718 appends
 * a byte range to a record of three addresses (begin, end, capacity end) that keeps a zero byte
 * after its contents, and reallocates through sub_003C0748 when the range does not fit.
 * sub_0025A8D0 and sub_0025A9E0 share one node layout: a key of two words at +16 and +20 plus a
 * halfword at +24, links at +0 and +4, and a header whose sentinel is at +4 and root at +12.
 * sub_0025A8D0 looks up an exact key, and sub_0025A9E0 builds a 32-byte node from a key record and
 * passes it to sub_0046B658.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 is the buffer record, and registers 5 and 6 are the first and one-past-last
    /// source addresses. The record address comes back in register 2. An empty range, where 5
    /// equals 6, leaves the record untouched.
    /// </summary>
    public static void sub_0025A718(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the call ends here, before this body changes any register
        // or memory.
        if (RuntimeDispatcher.CheckEntry(0x0025A718, ctx, ram))
        {
            return;
        }
        // Opens a 128-byte frame and spills registers 16 to 21 as 128-bit values, with the return
        // address at +16. The epilogue reloads them from the same offsets, so both sides must stay
        // matched.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        // Registers 16 and 19 keep the record and the source start across the calls below, because
        // the callees overwrite the argument registers.
        var local_0 = ctx->GetU64(19) == ctx->GetU64(6);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        if (!local_0)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // Register 20 is the source length n. Usable capacity is capacity end minus begin
            // minus one, which keeps one byte free for the trailing zero.
            ctx->SetS32(20, ctx->GetS32(6) - ctx->GetS32(19));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetS32(3, ctx->GetS32(8) - ctx->GetS32(4));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetS32(7, ctx->GetS32(3) + ctx->GetS32(20));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            // Unsigned test of whether the new size (old size + n) exceeds usable capacity.
            // Example: begin 0x1000, end 0x1005 and capacity end 0x1010 give a usable capacity of
            // 15; appending n=4 makes 9, so the in-place path runs.
            ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(7) ? 1UL : 0UL);
            var local_1 = ctx->GetU64(3) == ctx->GetU64(0);
            // The doubled usable capacity is computed before the branch but is used only by the
            // grow path.
            ctx->SetS32(5, (int)ctx->GetU32(2) << 1);
            if (!local_1)
            {
                // The growth candidate is 8 when usable capacity is below 9, and twice usable
                // capacity otherwise. The required size is stored at sp+4 and the candidate at
                // sp+0, so the larger of the two can be loaded through a pointer.
                ctx->SetU64(4, ctx->GetU64(2) < 9UL ? 1UL : 0UL);
                ctx->SetS32(2, 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(7));
                if (ctx->GetU64(4) == 0UL)
                {
                    ctx->SetU64(2, ctx->GetU64(5));
                }
                // Register 3 ends up pointing at whichever slot holds the larger value. Example:
                // usable 7 and new size 15 give candidate 8, so 15 is chosen.
                ctx->SetS32(3, ctx->GetS32(29) + 4);
                ctx->SetU64(4, ctx->GetU64(2) < ctx->GetU64(7) ? 1UL : 0UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                if (ctx->GetU64(4) == 0UL)
                {
                    ctx->SetU64(3, ctx->GetU64(29));
                }
                ctx->SetS32(5, 4980736);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(8, 4980736);
                ctx->SetS32(8, ctx->GetS32(8) + -12616);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // Register 21 is the chosen capacity plus one byte for the terminator. It serves
                // both as the allocation size and as the offset of the new capacity end, so 15
                // gives 16 bytes.
                ctx->SetS32(21, ctx->GetS32(2) + 1);
                ctx->SetS32(9, 209);
                ctx->SetS32(5, ctx->GetS32(5) + -12624);
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0025A7BCu);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // sub_003C0748 takes the size in register 4, zeros in 6 and 7, and the same fixed
                // values in 5, 8 and 9 that sub_0025A9E0 passes. Its result in register 2 becomes
                // the new buffer.
                sub_003C0748(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                // Register 17 becomes the new end, computed as new begin plus old size; n is added
                // to it after the first copy call.
                ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetU64(31, 0x0025A7E0u);
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                // sub_00463750 takes destination, source and byte count in registers 4 to 6. This
                // call moves the old contents to the new block, and the next one places the
                // appended range after them.
                sub_00463750(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0025A7F4u);
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(20));
                sub_00463750(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                // Signed test of whether the old capacity span (capacity end minus begin) is below
                // 2. Only a span of 2 or more with a nonzero begin passes the old block to
                // sub_003C0540, so a zero begin is never handed to it.
                ctx->SetU64(2, ctx->GetS64(2) < 2L ? 1UL : 0UL);
                var local_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // The trailing zero goes at the new end, right after the appended bytes.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)ctx->GetU32(0));
                if (!local_3)
                {
                    var local_4 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(21));
                    if (local_4)
                    {
                        goto label2;
                    }
                    ctx->SetU64(31, 0x0025A81Cu);
                    sub_003C0540(ctx, ram);
                }
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(21));
label2:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
                // This constant flag always jumps to the shared epilogue, which skips the in-place
                // path.
                var local_5 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));
                if (local_5 != 0)
                {
                    goto label8;
                }
            }
            // In-place path: copies the source bytes after the first one to old end + 1, with a
            // count of n − 1. Example: for n=4, three bytes land at end+1 to end+3.
            ctx->SetS32(5, ctx->GetS32(19) + 1);
            ctx->SetS32(4, ctx->GetS32(8) + 1);
            ctx->SetU64(31, 0x0025A840u);
            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(5));
            sub_00463750(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(20));
            // The new terminator is written at old end + n before the first source byte overwrites
            // the old terminator at old end.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(0));
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(20));
            // The end field advances by n only after both bytes have been placed.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
        }
label8:
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // OnReturn receives the reloaded return address after the frame has been released.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// A leaf routine with no frame. Register 5 is the header, register 6 is a key record with a
    /// word at +0, a word at +4 and a halfword at +8, and register 4 is the slot that receives the
    /// found node or the sentinel. Register 4 is returned in register 2.
    /// </summary>
    public static void sub_0025A8D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025A8D0, ctx, ram))
        {
            return;
        }
        // The root is read from header+12. Register 12 starts as the header+4 sentinel and tracks
        // the last node whose key was not less than the search key.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        var local_0 = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetS32(12, ctx->GetS32(5) + 4);
        if (!local_0)
        {
            ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16u));
            while (true)
            {
                // Lexicographic unsigned comparison of the node key with the search key. It
                // compares the first words, then the word at node+20 with key+4, then the halfword
                // at node+24 with key+8. Register 14 ends as 1 only when the node key is less than
                // the search key.
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(13) ? 1UL : 0UL);
                var local_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(14, ctx->GetU64(0) + ctx->GetU64(0));
                if (!local_1)
                {
                    ctx->SetU64(2, ctx->GetU64(13) < ctx->GetU64(3) ? 1UL : 0UL);
                    var local_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(10, ctx->GetS32(7) + 20);
                    if (local_2)
                    {
                        goto label1;
                    }
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                    ctx->SetS32(9, ctx->GetS32(6) + 4);
                    ctx->SetU64(2, ctx->GetU64(8) < ctx->GetU64(3) ? 1UL : 0UL);
                    var local_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!local_3)
                    {
                        if (!(ctx->GetU64(8) == ctx->GetU64(3)))
                        {
                            goto label0;
                        }
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 4u));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 4u));
                        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            goto label0;
                        }
                    }
                    ctx->SetS32(11, 1);
label0:
                    if (ctx->GetU64(11) == ctx->GetU64(0))
                    {
                        goto label1;
                    }
                }
                ctx->SetS32(14, 1);
label1:
                if (!(ctx->GetU64(14) == ctx->GetU64(0)))
                {
                    // When the node key is smaller, the link at +0 is followed and the node is not
                    // recorded.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                }
                else
                {
                    // Otherwise the node becomes the candidate and the link at +4 is followed. The
                    // loop stops at a zero link.
                    ctx->SetU64(12, ctx->GetU64(7) + ctx->GetU64(0));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4u));
                }
                if (ctx->GetU64(7) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16u));
            }
        }
        ctx->SetS32(5, ctx->GetS32(5) + 4);
        // If the tree is empty or no node qualified, register 12 is still the sentinel, and the
        // sentinel is written as the result.
        if (ctx->GetU64(12) == ctx->GetU64(5))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        }
        else
        {
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 16u));
            // This comparison runs the other way, testing search key < candidate key on the same
            // three fields. The candidate is written only when this is false, which together with
            // the search means the two keys are equal. Example: searching (5, 7, 2) against
            // candidate (5, 7, 3) finds 2 < 3, so the sentinel is written.
            ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(3) ? 1UL : 0UL);
            var local_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            if (!local_4)
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(7) ? 1UL : 0UL);
                var local_5 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(8, ctx->GetS32(12) + 20);
                if (local_5)
                {
                    goto label3;
                }
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 20u));
                // Register 6 moves to key+4, so its +4 read reaches the halfword at key+8.
                ctx->SetS32(6, ctx->GetS32(6) + 4);
                ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(3) ? 1UL : 0UL);
                var local_6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                if (!local_6)
                {
                    if (!(ctx->GetU64(7) == ctx->GetU64(3)))
                    {
                        goto label2;
                    }
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 4u));
                    ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        goto label2;
                    }
                }
                ctx->SetS32(9, 1);
label2:
                if (ctx->GetU64(9) == ctx->GetU64(0))
                {
                    goto label3;
                }
            }
            ctx->SetS32(10, 1);
label3:
            if (!(ctx->GetU64(10) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(12));
            }
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 is the slot for the new node, 5 the header, 6 a position node, 7 the key record
    /// and 8 a flag. Register 4 is returned in register 2.
    /// </summary>
    public static void sub_0025A9E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0025A9E0, ctx, ram))
        {
            return;
        }
        // Opens a 144-byte frame and spills registers 16 to 23 and the return address at sp+0,
        // which the epilogue reloads.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        // Register 22 ends as 1 only when register 8 is zero, the position is not the header+4
        // sentinel, and the key is not less than the position node's key. Every other case reaches
        // the code after this block, which sets register 22 to 0.
        var local_0 = !(ctx->GetU64(8) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!local_0)
        {
            ctx->SetS32(20, ctx->GetS32(21) + 4);
            var local_1 = ctx->GetU64(18) == ctx->GetU64(20);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            if (!local_1)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                // Uses the same three-field comparison as sub_0025A8D0 with the operands reversed:
                // register 7 becomes 1 when key < position node key.
                ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(3) ? 1UL : 0UL);
                var local_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(19, ctx->GetS32(17) + 4);
                if (!local_2)
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                    var local_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(18) + 20);
                    if (local_3)
                    {
                        goto label1;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                    ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(3) ? 1UL : 0UL);
                    var local_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!local_4)
                    {
                        if (!(ctx->GetU64(4) == ctx->GetU64(3)))
                        {
                            goto label0;
                        }
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4u));
                        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            goto label0;
                        }
                    }
                    ctx->SetS32(6, 1);
label0:
                    if (ctx->GetU64(6) == ctx->GetU64(0))
                    {
                        goto label1;
                    }
                }
                ctx->SetS32(7, 1);
label1:
                var local_5 = ctx->GetU64(7) == ctx->GetU64(0);
                // Register 22 is set to 1 before the branch. The jump keeps that value, and the
                // fall-through clears it.
                ctx->SetS32(22, 1);
                if (local_5)
                {
                    goto label2;
                }
            }
        }
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        // Registers 20 (header+4) and 19 (key+4) are set again for the paths that skipped their
        // earlier setup.
        ctx->SetS32(20, ctx->GetS32(21) + 4);
        ctx->SetS32(19, ctx->GetS32(17) + 4);
label2:
        ctx->SetS32(5, 4980736);
        ctx->SetS32(8, 4980736);
        ctx->SetS32(8, ctx->GetS32(8) + -12616);
        ctx->SetS32(9, 209);
        ctx->SetS32(5, ctx->GetS32(5) + -12624);
        // Requests a 32-byte block with the same fixed arguments that sub_0025A718 passes to
        // sub_003C0748.
        ctx->SetS32(4, 32);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0025AAC0u);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003C0748(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // The new node copies the key fields: the words at key+0 and key+4 go to +16 and +20, the
        // word at key+12 to +28, and the halfword at key+8 to +24. Offsets 0 to 15 are not written
        // here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
        ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
        ctx->SetU64(31, 0x0025AAF8u);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 24u, (ushort)ctx->GetU32(2));
        // sub_0046B658 receives the new node, the position node, header+4 and the register 22 flag
        // in registers 4 to 7.
        sub_0046B658(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 20u));
        ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // After the call, the word at header+20 is incremented by one, and the new node address is
        // then stored in the caller's slot.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 20u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
