/*
 * Two guest routines that each insert one 32-bit word into a growable array. The array is
 * described by three words at a0: start at offset 0, end at 4 and capacity end at 8. a1 is the
 * insert position and a2 the address of the value. Each routine saves s0–s5 and ra in a 112-byte
 * frame. When end differs from capacity end, it shifts the tail up one slot in place. Otherwise it
 * takes a new buffer address from a call, copies the head, the value and the tail into it through
 * sub_00463750, passes the old start to sub_003C0540 and rewrites all three words. The routines
 * differ only in which call supplies that new buffer address: sub_001249B0 in the first,
 * sub_003C0748 in the second. Register 0 always reads as zero, so "x + GetU64(0)" is a plain
 * register copy.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Guest registers live in ctx and guest memory in ram. Arguments arrive in registers 4–6, and
    /// the work shows up only as writes to the array header and buffers.
    /// </summary>
    public static unsafe void sub_0011C8A0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the whole body, frame setup included, is
        // skipped.
        if (RuntimeDispatcher.CheckEntry(0x0011C8A0u, ctx, ram)) return;
        // Opens a 112-byte frame. s0–s5 are saved as full 128-bit values at offsets 96 down to 16
        // and ra as 64 bits at 0, matching the restores at the end.
        ctx->SetS32(29, (int)(int)(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // s1 keeps the header address and s2 the insert position across every call below; s3 (set
        // further down) keeps the value address.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Loads end and capacity end. If they are equal there is no free slot, and the growth path
        // is taken.
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        bool branch_1 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(19, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        if (!branch_1)
        {
            // Works out where the value will sit after the shift. An address below the position
            // stays; one in [position, end) moves up a slot, so s0 = value+4; one at or past end
            // stays.
            ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(18) ? 1 : 0));
            bool branch_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(16, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            if (!branch_2)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(3) ? 1 : 0));
                ctx->SetS32(16, (int)(int)(ctx->GetS32(19) + 4));
                if (ctx->GetU64(2) == 0UL)
                {
                    ctx->SetU64(16, (ulong)(ctx->GetU64(19)));
                }
            }
            // Adding 4294967292u wraps to end-4. The last word is copied into the free slot at end
            // before the call, so that slot already holds its final value.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
            ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            // Builds the call arguments: a2 = end-4-position, a0 = end-a2 = position+4, a1 =
            // position. For end 0x1008 and position 0x1004 this gives a0 0x1008, a1 0x1004, a2 0.
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(6, (int)(int)(ctx->GetS32(4) + -4));
            ctx->SetS32(6, (int)(int)(ctx->GetS32(6) - ctx->GetS32(18)));
            // Register 31 receives the guest return address for the call, as before every call in
            // this file.
            ctx->SetU64(31, (ulong)(1165584UL));
            ctx->SetS32(4, (int)(int)(ctx->GetS32(4) - ctx->GetS32(6)));
            sub_0047C384(ctx, ram);
            // The value is read through s0 only after the call, so the adjusted address is used,
            // and it is then stored at the position.
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
            // End is re-read from the header rather than taken from a register, then advanced by
            // one 4-byte slot.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(2, (int)(int)(ctx->GetS32(2) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
        }
        else
        {
            // Growth: the count is (end-start)>>2, and the new count is twice that, or 1 when the
            // count is 0. For 4 elements this gives 8 and a byte size of 32.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, (int)(int)(ctx->GetS32(3) - ctx->GetS32(2)));
            ctx->SetS32(2, (int)(int)(ctx->GetS32(2) >> 2));
            ctx->SetS32(3, (int)(int)(ctx->GetU32(2) << 1));
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(3)));
            }
            bool branch_3 = ctx->GetU64(4) == ctx->GetU64(0);
            // a0<<2 is the new byte size. It is kept in s5 so that start+size can become the
            // capacity end.
            ctx->SetS32(2, (int)(int)(ctx->GetU32(4) << 2));
            if (!branch_3)
            {
                // sub_001249B0 gets a0 = header+12, a1 = byte size, a2 = 4, a3 = 0; its v0 is kept
                // in s4 as the new start.
                ctx->SetS32(6, 4);
                ctx->SetS32(4, (int)(int)(ctx->GetS32(17) + 12));
                ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)(1165664UL));
                ctx->SetU64(21, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_001249B0(ctx, ram);
                ctx->SetU64(20, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            }
            else
            {
                // When the new count is zero, both the new start and the size are zero.
                ctx->SetU64(20, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(21, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // First copy call: a0 is the new start, a1 the old start, and a2 = position-start
            // bytes, which is also kept in s0.
            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetS32(16, (int)(int)(ctx->GetS32(18) - ctx->GetS32(5)));
            ctx->SetU64(31, (ulong)(1165700UL));
            ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00463750(ctx, ram);
            // The code relies on v0 from sub_00463750: v0+s0 is where the value goes. The value is
            // read through s3 before the old buffer reaches sub_003C0540, so a value address
            // inside the old array still works.
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, (int)(int)(ctx->GetS32(2) + ctx->GetS32(16)));
            ctx->SetS32(4, (int)(int)(ctx->GetS32(2) + 4));
            ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
            // Second copy: end-position tail bytes go from the position to the slot after the
            // value, and the new end is the returned v0 plus that size. If each copy returns its
            // a0, then start 0x1000, end 0x1010 and position 0x1008 give the value at new+8, the
            // tail at new+12 and end new+20.
            ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(16, (int)(int)(ctx->GetS32(16) - ctx->GetS32(18)));
            ctx->SetU64(31, (ulong)(1165736UL));
            ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(16, (int)(int)(ctx->GetS32(2) + ctx->GetS32(16)));
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // Steps v1 from start+4 in 4-byte strides until it is no longer below end. No memory
            // is touched, and afterwards only a0 = old start is used.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            else
            {
                ctx->SetS32(3, (int)(int)(ctx->GetS32(3) + 4));
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)(int)(ctx->GetS32(3) + 4));
                }
                ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            // sub_003C0540 receives the old start only when it is nonzero, so an array with no
            // buffer skips the call.
            bool branch_5 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(int)(ctx->GetS32(20) + ctx->GetS32(21)));
            if (!branch_5)
            {
                ctx->SetU64(31, (ulong)(1165812UL));
                sub_003C0540(ctx, ram);
                // v0 is recomputed after the call because the callee may overwrite it; capacity
                // end is new start plus byte size.
                ctx->SetS32(2, (int)(int)(ctx->GetS32(20) + ctx->GetS32(21)));
            }
            // The header words are written only after both copies, so the header describes the old
            // buffer throughout the copying.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20));
        }
        // Restores s0–s5 and ra from the same offsets used in the prologue, pops the frame, then
        // hands ra to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, (int)(int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same insert as sub_0011C8A0, with the same frame and register roles; only the
    /// growth call differs.
    /// </summary>
    public static unsafe void sub_0011CA28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0011CA28u, ctx, ram)) return;
        ctx->SetS32(29, (int)(int)(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        // Equal end and capacity end again select growth; any other pair shifts in place.
        bool branch_6 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(19, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        if (!branch_6)
        {
            // Example: with position 0x2000 and end 0x2010, a value at 0x2008 gives s0 = 0x200C,
            // while a value at 0x1FF0 or 0x2010 leaves s0 unchanged.
            ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(18) ? 1 : 0));
            bool branch_7 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(16, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            if (!branch_7)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(19) < ctx->GetU64(3) ? 1 : 0));
                ctx->SetS32(16, (int)(int)(ctx->GetS32(19) + 4));
                if (ctx->GetU64(2) == 0UL)
                {
                    ctx->SetU64(16, (ulong)(ctx->GetU64(19)));
                }
            }
            // The word at end-4 is read before sub_0047C384 runs, so the copy into the slot at end
            // sees its value from before the call.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
            ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(6, (int)(int)(ctx->GetS32(4) + -4));
            ctx->SetS32(6, (int)(int)(ctx->GetS32(6) - ctx->GetS32(18)));
            ctx->SetU64(31, (ulong)(1165976UL));
            ctx->SetS32(4, (int)(int)(ctx->GetS32(4) - ctx->GetS32(6)));
            sub_0047C384(ctx, ram);
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(2, (int)(int)(ctx->GetS32(2) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
        }
        else
        {
            // The same doubling rule applies here: counts 0, 1 and 3 become 1, 2 and 6.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, (int)(int)(ctx->GetS32(3) - ctx->GetS32(2)));
            ctx->SetS32(2, (int)(int)(ctx->GetS32(2) >> 2));
            ctx->SetS32(3, (int)(int)(ctx->GetU32(2) << 1));
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(3)));
            }
            bool branch_8 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(int)(ctx->GetU32(4) << 2));
            if (!branch_8)
            {
                // Registers 5 and 8 get 4849664 plus 28512 and 28520, a0 gets the byte size, a2
                // and a3 are zeroed, and register 9 gets 209. The v0 from sub_003C0748 becomes the
                // new start in s4.
                ctx->SetS32(5, 4849664);
                ctx->SetS32(8, 4849664);
                ctx->SetS32(5, (int)(int)(ctx->GetS32(5) + 28512));
                ctx->SetS32(8, (int)(int)(ctx->GetS32(8) + 28520));
                ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, (ulong)(1166072UL));
                ctx->SetU64(21, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003C0748(ctx, ram);
                ctx->SetU64(20, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetU64(20, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(21, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // Head copy, value store and tail copy run in the same order as in the first routine,
            // with s0 carrying each byte count.
            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetS32(16, (int)(int)(ctx->GetS32(18) - ctx->GetS32(5)));
            ctx->SetU64(31, (ulong)(1166108UL));
            ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00463750(ctx, ram);
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, (int)(int)(ctx->GetS32(2) + ctx->GetS32(16)));
            ctx->SetS32(4, (int)(int)(ctx->GetS32(2) + 4));
            ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
            ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(16, (int)(int)(ctx->GetS32(16) - ctx->GetS32(18)));
            ctx->SetU64(31, (ulong)(1166144UL));
            ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(16, (int)(int)(ctx->GetS32(2) + ctx->GetS32(16)));
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // When start is not below end the stepping loop is skipped, and a0 is reloaded with
            // start directly.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            else
            {
                ctx->SetS32(3, (int)(int)(ctx->GetS32(3) + 4));
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)(int)(ctx->GetS32(3) + 4));
                }
                ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            bool branch_10 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(int)(ctx->GetS32(20) + ctx->GetS32(21)));
            // Passes the old start to sub_003C0540 when it is nonzero, then sets capacity end to
            // s4+s5.
            if (!branch_10)
            {
                ctx->SetU64(31, (ulong)(1166220UL));
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (int)(int)(ctx->GetS32(20) + ctx->GetS32(21)));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20));
        }
        // These offsets must stay paired with the prologue's stores; changing one side alone would
        // restore the wrong registers.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, (int)(int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
