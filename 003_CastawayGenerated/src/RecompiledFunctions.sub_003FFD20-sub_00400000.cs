/*
 * Releases an object reached through a pointer slot, together with three short entry points that
 * run into each other. sub_003FFD20 reads the object from the slot passed in register 4. It
 * unlinks every node of the list held by the object's +84 container and returns the block 16 bytes
 * before each node to a pool. It then passes any nodes still listed to sub_0040BA08 and calls
 * sub_0040BB58 and sub_0047C954. Finally it returns the object's own header block to a second pool
 * and zeroes the slot. All memory goes through Ps2Memory with ram as backing store, and every
 * entry first asks RuntimeDispatcher.CheckEntry, returning at once when it answers true.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Registers 16-21 and 31 are saved in a 112-byte frame and restored before OnReturn, so the
    /// callers' values survive the nested calls. r16 is the object stored in the slot whose address
    /// arrives in r4.
    /// </summary>
    public static void sub_003FFD20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003FFD20u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // r20 keeps the slot address for the end, where zero is written into it after the object's
        // blocks are released.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
        // A zero word at +140 skips the call. Otherwise sub_0040BCB8 gets the word at +184 in r4
        // and the object in r5. Either way r3 ends up holding the container pointer from +84.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            // Register 31 is set to the address after the call, the return address a callee hands
            // to OnReturn, as this function's own epilogue does.
            ctx->SetU64(31, 0x003FFD60u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0040BCB8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
        }
        // r17 holds the address of the container field and r21 the +96 address later given to
        // sub_0047C954. r19 holds a base that, with the wrapping offset 4294966856u, addresses 440
        // bytes below it: 4849664 - 440 = 4849224.
        ctx->SetS32(17, ctx->GetS32(16) + 84);
        ctx->SetS32(19, 4849664);
        ctx->SetS32(21, ctx->GetS32(16) + 96);
        // Resets the cursor at container +144 to the head at +136 before the drain loop walks it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 136u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 144u, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144u));
        // The test is taken before r18 is written, so r18 = object - 16 is set on both paths; a
        // null cursor skips the loop.
        bool branch_taken = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(18, ctx->GetS32(16) + -16);
        if (!branch_taken)
        {
            ctx->SetS32(2, 5767168);
            // The pool pointer is read once, from 5767168 + 8304, and kept in r6 for every pass.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8304u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
            // Each pass removes the cursor node r5 from the container's doubly linked list (word 0
            // is next, word 4 is prev) and hands its block back to the pool. The loop ends when
            // the cursor is null.
            while (true)
            {
                // The cursor is advanced to the node's next before unlinking, so the walk is not
                // lost when the node's links are zeroed below.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 144u, ctx->GetU32(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136u));
                // If the node is the head, the head moves to its next, and a null next also clears
                // the tail at +140. Otherwise, a node equal to the tail moves the tail back to its
                // prev.
                if (ctx->GetU64(5) == ctx->GetU64(2))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    bool branch_taken2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 136u, ctx->GetU32(2));
                    if (!branch_taken2)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 140u, ctx->GetU32(0));
                    }
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140u));
                    if (ctx->GetU64(5) == ctx->GetU64(2))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 140u, ctx->GetU32(2));
                    }
                }
                // Splices the node out: a non-null prev gets the node's next, and a non-null next
                // gets the node's prev.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                }
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 132u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 132u));
                }
                // The count at +132 is decremented and clamped: from 0 it would become -1, fail
                // the >= 0 test and be rewritten as 0.
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                bool branch_taken4 = ctx->GetS64(2) >= 0L;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 132u, ctx->GetU32(2));
                if (!branch_taken4)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 132u, ctx->GetU32(0));
                }
                // Clears both links so the removed node points nowhere.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
                // The pool block starts 16 bytes before the node (r4 = r5 - 16). With a pool count
                // of zero at +8, the block is left alone.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                bool branch_taken5 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(5) + -16);
                if (!branch_taken5)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
                    // If the block is the pool's in-use head at +16, the head moves to the block's
                    // next. The block is then spliced out by the same next/prev rule as above, and
                    // its prev is cleared.
                    if (ctx->GetU64(4) == ctx->GetU64(2))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967280u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    }
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967280u));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967280u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967280u));
                    }
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
                    }
                    // Pushes the block onto the pool's free list at +12 through its next word and
                    // drops the count at +8 by one.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294967280u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12u, ctx->GetU32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(2));
                }
                // Reloads the container on each pass, since the cursor lives inside it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144u));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                    break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
            }
        }
        // The word 440 bytes below r19 is a depth counter for an eight-slot stack of words at
        // 5767168 + 8248. Below 8, the container's +144 word is stored and the depth grows: at
        // depth 3 the slot is 5767168 + 8248 + 12 and the depth becomes 4. At 8 or more, nothing
        // is saved.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294966856u));
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 8L ? 1 : 0));
        bool branch_taken6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
        if (!branch_taken6)
        {
            ctx->SetS32(3, 5767168);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 144u));
            ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + 8248);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294966856u, ctx->GetU32(4));
        }
        // The cursor is reset to the head again. Any node still listed is passed to sub_0040BA08
        // with the container in r4 and the node in r5, the cursor already advanced so the callee
        // can unlink that node.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 136u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 144u, ctx->GetU32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294966856u));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            while (true)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 144u, ctx->GetU32(3));
                ctx->SetU64(31, 0x003FFEFCu);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                sub_0040BA08(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144u));
                if (ctx->GetU64(5) == ctx->GetU64(0)) break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294966856u));
        }
        // A nonzero depth pops the top slot back into the container's +144 field: depth 4 reads
        // the slot at offset 12 and stores depth 3.
        bool branch_taken7 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        if (!branch_taken7)
        {
            ctx->SetS32(4, ctx->GetS32(4) + -1);
            ctx->SetS32(2, 5767168);
            ctx->SetS32(2, ctx->GetS32(2) + 8248);
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4294966856u, ctx->GetU32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 144u, ctx->GetU32(2));
        }
        // sub_0040BB58 gets the word 448 bytes below 4849664 in r4 and the container in r5.
        // Afterwards the object's container field is zeroed.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(31, 0x003FFF48u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966848u));
        sub_0040BB58(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        // sub_0047C954 receives the object's +96 address in r4 and 5242880 + 1712 in r5.
        ctx->SetS32(5, 5242880);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003FFF5Cu);
        ctx->SetS32(5, ctx->GetS32(5) + 1712);
        sub_0047C954(ctx, ram);
        // The object's own block, 16 bytes before it (r18), goes back to the pool at 5767168 +
        // 8300 by the same steps as the drain loop. If that pool's count is zero, the block is
        // left alone.
        ctx->SetS32(3, 5767168);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8300u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // The slot passed in is zeroed on this path as well as at the end of the other one, so
            // the caller's slot no longer holds the object.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            if (ctx->GetU64(18) == ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294967280u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294967280u));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294967280u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294967280u));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294967280u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(18));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
        }
        // Restores the saved registers and the return address, releases the 112-byte frame and
        // returns through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores the bit pattern of FPU register 1 at r4 + 60, then continues straight into
    /// sub_003FFFF8, so this entry and the next two share one body.
    /// </summary>
    public static void sub_003FFFF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003FFFF0u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60u, ctx->GetFpuBits(1));
        sub_003FFFF8(ctx, ram);
    }
    public static void sub_003FFFF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003FFFF8u, ctx, ram)) return;
        // Opens a 64-byte frame and loads the same 4849664 base used above before continuing.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 4849664);
        sub_00400000(ctx, ram);
    }
    public static void sub_00400000(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00400000u, ctx, ram)) return;
        // Saves r17 in the new frame at +32; the rest of the body runs in sub_00400004.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        sub_00400004(ctx, ram);
    }
}
