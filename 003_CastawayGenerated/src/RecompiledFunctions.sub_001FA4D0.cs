/*
 * Walks the array of entry pointers described by the second argument (start word at +4, end word
 * at +8) and calls methods on each entry, then removes some entries from it. Each entry holds at
 * +4 a method table of pairs: a 16-bit pointer adjustment, then a function address, which is
 * reached through CallIndirect. An entry whose +32/+36 method returns 2 and whose +176/+180 method
 * returns zero has two more results passed, with the first argument, to sub_001F9608. Any other
 * entry goes to sub_001F9470 with the first argument, and when that returns nonzero the entry's
 * index is appended to a local list on the stack. Recorded indices are then taken from the list's
 * end and those entries are removed from the array, after which sub_001FA6B8 runs on the array and
 * the list's start word goes to sub_003C0540.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001FA4D0(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is passed the function's own address (2073808 is 0x001FA4D0); when it returns
        // true the whole body is skipped, before any stack change.
        if (RuntimeDispatcher.CheckEntry(2073808u, ctx, ram))
        {
            return;
        }
        // The 144-byte frame holds registers 16 to 20 as 128-bit values at +64 to +128 and
        // register 31 at +48. It also holds the local list's start, end and limit words at +0, +4
        // and +8, and the index counter at +32.
        ctx->SetS32(29, (ctx->GetS32(29) + -144));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(20));
        // Adding register 0, which always reads zero, makes this a plain copy; register 19 keeps
        // the array descriptor and register 20 the first argument across every call below.
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(16));
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU64(31));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8u)));
        // The zeroed words make the list empty; a push compares its end word against its limit
        // word.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(0));
        // Register 18 steps from the array's start word toward its end word, 4 bytes per entry;
        // equal words mean no entries, so the loop is skipped.
        bool listEmpty = ctx->GetU64(18) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(0));
        if (!listEmpty)
        {
            bool more;
            do
            {
                // Register 17 is the entry pointer and the word at its +4 is the method table.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4u)));
                // The halfword at table+32 is sign-extended and added to the entry pointer to form
                // the first argument; table+36 holds the call target.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36u)));
                uint target = ctx->GetU32(2);
                // Register 31 gets the resume address before each call, as a jump-and-link would
                // set it.
                ctx->SetS64(31, unchecked((long)2073896));
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetS32(3, unchecked((int)0x00000002));
                bool handled = false;
                // Only a result of exactly 2 goes on to the +176/+180 method; any other value
                // falls through to sub_001F9470 with register 5 holding the entry.
                if (ctx->GetU64(2) != ctx->GetU64(3))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0u)));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4u)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 176u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 180u)));
                    uint target2 = ctx->GetU32(2);
                    ctx->SetS64(31, unchecked((long)2073928));
                    ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                    // A nonzero result here also falls back to sub_001F9470.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0u)));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4u)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
                        uint target3 = ctx->GetU32(2);
                        ctx->SetS64(31, unchecked((long)2073956));
                        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4u)));
                        // The +8/+12 result is kept in register 16 because the next indirect call
                        // overwrites register 2.
                        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
                        uint target4 = ctx->GetU32(2);
                        ctx->SetS64(31, unchecked((long)2073980));
                        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(target4, ctx, ram);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS64(31, unchecked((long)2073996));
                        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                        // sub_001F9608 gets the first argument, the +8/+12 result and the +16/+20
                        // result; the counter is reloaded afterwards since register 2 held a call
                        // result.
                        sub_001F9608(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
                        handled = true;
                    }
                }
                if (!handled)
                {
                    ctx->SetS64(31, unchecked((long)2074012));
                    ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                    // Register 5 still holds the entry pointer loaded just before this branch.
                    sub_001F9470(ctx, ram);
                    bool skip = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
                    if (!skip)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8u)));
                        // Unsigned compare of end against limit: true means the list still has
                        // room.
                        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1ul : 0ul);
                        bool full = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(6, (ctx->GetS32(29) + 32));
                        if (!full)
                        {
                            // Room left: the current index is stored at the old end and the end
                            // word moves up by 4.
                            ctx->SetS32(2, (ctx->GetS32(5) + 4));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 0u), ctx->GetU32(3));
                        }
                        else
                        {
                            ctx->SetS64(31, unchecked((long)2074064));
                            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                            // With no room, sub_0011CBC0 gets the list's address, its end in
                            // register 5 and the counter's address in register 6, so the value
                            // comes from the stack slot rather than a register.
                            sub_0011CBC0(ctx, ram);
                        }
                    }
                    // The counter is reloaded because either branch may have left another value in
                    // register 2.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
                }
                ctx->SetS32(18, (ctx->GetS32(18) + 4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8u)));
                // The counter grows for every entry, handled or not, so it matches the entry's
                // position, e.g. the third entry records index 2; the array's end word is reread
                // on every pass.
                ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)0x00000001)));
                more = ctx->GetU64(18) != ctx->GetU64(3);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(2));
            } while (more);
        }
        // The removal loop runs while sub_002564C8, given the list's address, returns zero;
        // register 3 is loaded with the list's end either way.
        while (true)
        {
            ctx->SetS64(31, unchecked((long)2074176));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_002564C8(ctx, ram);
            bool pending = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
            if (!pending)
            {
                break;
            }
            ctx->SetS32(16, (ctx->GetS32(19) + 4));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4u)));
            // The last recorded index times 4 locates its entry. Indices were appended in
            // ascending order and are taken from the back, so each removal shifts only entries
            // above the indices still waiting, and their positions stay valid.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + unchecked((uint)-4))));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
            ctx->SetS32(2, (int)((uint)(ctx->GetS32(2)) << 2));
            ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2)));
            ctx->SetS32(5, (ctx->GetS32(4) + 4));
            // When entries follow the removed one, sub_00463750 gets its address, the next address
            // and the tail's byte count. Example with indices [1,3] over 5 entries at base B:
            // index 3 gives B+12, B+16 and 4 bytes, and the end becomes B+16. Index 1 then gives
            // B+4, B+8 and 8 bytes, and the end becomes B+12.
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(6) ? 1ul : 0ul);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
            }
            else
            {
                ctx->SetS64(31, unchecked((long)2074144));
                ctx->SetS32(6, (ctx->GetS32(6) - ctx->GetS32(5)));
                sub_00463750(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
            }
            // The array's end word drops by one entry, then the list's end word drops by 4 to pop
            // the used index.
            ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)0xfffffffc)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
            ctx->SetS32(3, (ctx->GetS32(3) + unchecked((int)0xfffffffc)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetU32(3));
        }
        ctx->SetS64(31, unchecked((long)2074192));
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        // sub_001FA6B8 receives the array descriptor after all removals are done.
        sub_001FA6B8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
        bool noEntries = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        if (!noEntries)
        {
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, (ctx->GetS32(3) + 4));
            }
        }
        // The list's start word is passed to sub_003C0540 only when nonzero. Register 16 is
        // restored before the branch and again after the call, since the call may change it.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0u)));
        bool noBuffer = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        if (!noBuffer)
        {
            ctx->SetS64(31, unchecked((long)2074260));
            sub_003C0540(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        // The frame is released and OnReturn receives the restored return address.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0x00000090)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
