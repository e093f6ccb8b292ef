/*
 * Routines that work on structures in emulated memory through CpuContext registers. Arguments
 * arrive in registers 4 to 7, results leave in register 2, register 29 is the stack pointer, and
 * register 31 holds the return address given to RuntimeDispatcher.OnReturn. Each routine first
 * skips its body when RuntimeDispatcher.CheckEntry returns true. Several read an object whose
 * words at +4 and +8 bound an array of element pointers, each element keyed by its word at +16.
 * Others push and unlink nodes of a list whose head word sits at 4784128 + 9168, linked through
 * each node's first word, and dispatch through a table address kept at +12.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Linear search over the object in register 4. It walks the element pointers from [object+4]
    /// up to [object+8] in 4-byte steps and stops at the first element whose +16 word equals
    /// register 5. Register 2 returns the slot address of that element, or the end address when
    /// none matches or the array is empty. Example: with begin 4096 and end 4108, a match in the
    /// second element returns 4100.
    /// </summary>
    public static unsafe void sub_001DF730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1963824, ctx, ram))
        {
            return;
        }

        // The end bound is read before register 4 is overwritten with the begin pointer, since
        // both come from the same object address.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(4) + 8)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(4) + 4)));
        while (true)
        {
            // Tested before the load, so an empty array (begin equal to end) never dereferences a
            // slot.
            if (ctx->GetU64(4) == ctx->GetU64(6))
            {
                break;
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(2) + 16)));
            if (ctx->GetU64(3) == ctx->GetU64(5))
            {
                break;
            }

            ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 4));
        }

        // Adding register 0 copies the current slot pointer into the result register.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same search as sub_001DF730. It then treats the matched element's first word as the base of
    /// a table of 32-bit entries and returns entry number register 6. Example: register 6 = 3
    /// shifts to 12, so the result is the word at table base + 12.
    /// </summary>
    public static unsafe void sub_001DF758(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1963864, ctx, ram))
        {
            return;
        }

        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(4) + 8)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(4) + 4)));
        while (true)
        {
            // Equality is tested before the load, but the slot word is loaded on every pass,
            // including the pass at the end address. When the loop exits there, register 2 holds
            // the word found at the end address, and the table lookup below starts from it.
            bool isBreak = ctx->GetU64(4) == ctx->GetU64(7);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            if (isBreak)
            {
                break;
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(2) + 16)));
            if (ctx->GetU64(3) == ctx->GetU64(5))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                break;
            }

            ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 4));
        }

        // Shifting by 2 turns the index in register 6 into a byte offset for 4-byte entries.
        ctx->SetS32(4, (int)(ctx->GetU32(6) << 2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)ctx->GetS32(4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears three consecutive words at 4784128 + 9152, 9156 and 9160 by storing register 0. The
    /// three base registers get the same value, so the writes differ only in offset.
    /// </summary>
    public static unsafe void sub_001DF790(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1963920, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, 4784128);
        ctx->SetS32(3, 4784128);
        ctx->SetS32(4, 4784128);
        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(2) + 9152), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(3) + 9156), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(4) + 9160), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaves the word at 4784128 + 9164 at zero, writing only when it is currently nonzero.
    /// Register 2 returns the value it held before.
    /// </summary>
    public static unsafe void sub_001DF7B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1963952, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3) + 9164)));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(3) + 9164), ctx->GetU32(0));
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 and two values in registers 5 and 6, keeping them across calls
    /// in registers 16 to 18. When register 6 is positive, it first calls sub_001B7348 with
    /// register 5, the object address plus 16, and 1. It then always calls sub_001D49B8 with the
    /// object, the object's first word, register 5 and register 6. Register 2 is returned as
    /// sub_001D49B8 left it.
    /// </summary>
    public static unsafe void sub_001DF7C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1963976, ctx, ram))
        {
            return;
        }

        // Reserves 64 bytes. Registers 16, 17 and 18 are saved as 128-bit values at +48, +32 and
        // +16 and the return address at +0, and all are restored before the frame is released.
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        // Signed test, so zero and negative values both skip the first call.
        var isSkip = ctx->GetS64(18) <= 0;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!isSkip)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, (int)((long)ctx->GetS32(16) + 16));
            // Before every call in these routines, register 31 is set to the continuation address
            // the called routine sees, here 1964028.
            ctx->SetU64(31, 1964028);
            ctx->SetS32(6, 1);
            sub_001B7348(ctx, ram);
        }

        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        // The object's first word is read after any first call, so it reflects that call's
        // effects.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(31, 1964048);
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001D49B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 4943600 (4915200 + 28400) into the object's first word and calls sub_001B8648 with
    /// the object and register 5. It then reads the array bounds at +4 and +8 and, when the begin
    /// pointer is nonzero, passes it to sub_003C0540. Finally it overwrites the first word with
    /// 4950368 (4980736 - 30368), and bit 0 of register 5 decides whether sub_003C0480 is called on
    /// the object.
    /// </summary>
    public static unsafe void sub_001DF828(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1964072, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + -48));
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + 28400));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29) + 16), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 1964112);
        // The store happens before the call, so sub_001B8648 sees the object already carrying this
        // first word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        sub_001B8648(ctx, ram);
        ctx->SetS32(4, (int)((long)ctx->GetS32(16) + 4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(16) + 4)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(4) + 4)));
        // Unsigned compare of begin against end. Register 2 becomes 1 when the array holds at
        // least one entry.
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
        else
        {
            // This loop only advances register 3 until it passes the end pointer and reads no
            // memory. Both branches then load the same begin pointer into register 4. Example:
            // begin 4096 and end 4104 leave register 3 at 4108 and register 2 at 0.
            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 4));
            bool isLoop;
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
                isLoop = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, (int)((long)ctx->GetS32(3) + 4));
            }
            while (isLoop);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }

        // A null begin pointer skips sub_003C0540. Register 2 is reloaded after the call so the
        // address arithmetic below starts from 4980736 again.
        var isSkip = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (!isSkip)
        {
            ctx->SetU64(31, 1964188);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, 4980736);
        }

        // Bit 0 of the saved second argument is tested after the other calls, so sub_003C0480 runs
        // last and only for odd values of register 5.
        ctx->SetU64(3, ctx->GetU64(17) & 1u);
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + -30368));
        var isSkip2 = ctx->GetU64(3) == ctx->GetU64(0);
        // Replaces the address written before sub_001B8648, whether or not sub_003C0480 is then
        // called.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (!isSkip2)
        {
            ctx->SetU64(31, 1964216);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the number of 4-byte entries between [object+4] and [object+8] as (end - begin)
    /// shifted arithmetically right by 2. Example: begin 4096 and end 4108 give 12 &gt;&gt; 2 = 3,
    /// and an empty array gives 0.
    /// </summary>
    public static unsafe void sub_001DF8D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1964240, ctx, ram))
        {
            return;
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(4) + 4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(4) + 8)));
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) - (long)ctx->GetS32(3)));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Bounds-checked access. When register 5 is a non-negative index below the entry count, it
    /// returns the +16 word of the element stored at begin + index * 4; otherwise it returns 0.
    /// Example: with 3 entries, index 2 reads the slot at begin + 8, while index 3 or -1 yields 0.
    /// A 0 result can also come from a valid element whose +16 word is 0.
    /// </summary>
    public static unsafe void sub_001DF8E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1964264, ctx, ram))
        {
            return;
        }

        if (!(ctx->GetS64(5) < 0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(4) + 4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(4) + 8)));
            ctx->SetS32(2, (int)((long)ctx->GetS32(2) - (long)ctx->GetS32(3)));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // Unsigned compare. Negative indexes were already excluded above, so this checks only
            // the upper bound.
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u);
            var isSkip = ctx->GetU64(2) == ctx->GetU64(0);
            // The byte offset is computed before the branch but used only on the in-range path.
            ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
            if (!isSkip)
            {
                ctx->SetS32(2, (int)((long)ctx->GetS32(3) + (long)ctx->GetS32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3) + 16)));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initializes the node in register 4 and pushes it onto the front of the list headed at
    /// 4784128 + 9168. Its +12 word gets 4948720 (4980736 - 32016), its first word gets the
    /// previous head, and its +8 word is zeroed. Its +4 word is zeroed through sub_001DFA00 with
    /// register 5 = 0. Register 2 returns the node.
    /// </summary>
    public static unsafe void sub_001DF938(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1964344, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + -32));
        ctx->SetS32(6, 4784128);
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetS32(2, 4980736);
        // The old head is read before the head word is overwritten below, so the new node links to
        // it rather than to itself.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(6) + 9168)));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + -32016));
        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(16) + 12), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(16) + 8), ctx->GetU32(0));
        ctx->SetU64(31, 1964400);
        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(6) + 9168), ctx->GetU32(16));
        sub_001DFA00(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stamps the node in register 4 with the same +12 address that sub_001DF938 stores, then
    /// unlinks it from the list headed at 4784128 + 9168. When bit 0 of register 5 is set, it
    /// passes the node to sub_003C0480. A node not on the list leaves the list unchanged.
    /// </summary>
    public static unsafe void sub_001DF988(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1964424, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + -16));
        ctx->SetS32(2, 4980736);
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + -32016));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(4) + 12), ctx->GetU32(2));
        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(3) + 9168)));
        var isSkip = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 6 points at the link slot to patch, starting at the head word. Because each
        // node's link is its first word, a node's own address serves as the address of its link
        // slot.
        ctx->SetS32(6, (int)((long)ctx->GetS32(3) + 9168));
        if (!isSkip)
        {
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                if (!(ctx->GetU64(2) == ctx->GetU64(4)))
                {
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    // Splices the node out by copying its next link into the slot that pointed at
                    // it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    break;
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            }
            while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }

        ctx->SetU64(2, ctx->GetU64(5) & 1u);
        var isSkip3 = ctx->GetU64(2) == ctx->GetU64(0);
        // The return address is restored before the branch and again after sub_003C0480, since
        // that call overwrites register 31 with its own continuation.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (!isSkip3)
        {
            ctx->SetU64(31, 1964520);
            sub_003C0480(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }

        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the +4 word of the object in register 4, the same field sub_001DFA00 writes.
    /// </summary>
    public static unsafe void sub_001DF9F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1964536, ctx, ram))
        {
            return;
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(4) + 4)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 5 into the +4 word of the object in register 4.
    /// </summary>
    public static unsafe void sub_001DFA00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1964544, ctx, ram))
        {
            return;
        }

        Ps2Memory.Write32(ctx, ram, (uint)((long)ctx->GetU32(4) + 4), ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads a table address from +12 of the object, then a signed 16-bit adjustment at table+216
    /// and a code address at table+220. It calls that address with the object plus the adjustment
    /// in register 4. Afterwards, when the object's +4 word is zero and register 5 is nonzero, it
    /// pairs sub_003BD250 with sub_003BFF60: first with the +4 word of register 5 when its +8 word
    /// is nonzero, then always with register 5 itself.
    /// </summary>
    public static unsafe void sub_001DFA08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1964552, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((long)ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(16) + 12)));
        // The halfword is sign-extended, so a stored 65528 becomes -8 and moves the object address
        // down by 8 for the call.
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((long)ctx->GetU32(2) + 216)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(2) + 220)));
        // The target is captured before registers 31 and 4 are changed for the call.
        var dstAddr = ctx->GetU32(3);
        ctx->SetU64(31, 1964596);
        ctx->SetS32(4, (int)((long)ctx->GetS32(16) + (long)ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(dstAddr, ctx, ram);
        // Read after the indirect call, so that call's changes to the +4 word decide whether the
        // later calls run.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(16) + 4)));
        var isSkip = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 16 is restored here and re-read after the calls below, so it holds the caller's
        // value on every exit path; the branch itself uses only register 17.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29) + 32)));
        if (!isSkip)
        {
            if (!(ctx->GetU64(17) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17) + 8)));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 1964636);
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((long)ctx->GetU32(17) + 4)));
                    ctx->SetU64(31, 1964648);
                    // The result of sub_003BD250 in register 2 becomes the first argument of
                    // sub_003BFF60, with the second taken from the object in register 17.
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                }

                ctx->SetU64(31, 1964656);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 1964668);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29) + 32)));
            }
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((long)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
