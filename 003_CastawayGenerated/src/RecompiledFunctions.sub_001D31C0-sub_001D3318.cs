/*
 * Two translated MIPS routines that read and write guest memory through Ps2Memory and guest
 * registers through CpuContext, using MIPS conventions: arguments in registers 4 to 7, results in
 * 2 and 3, stack pointer in 29, return address in 31. The first takes a record whose words at
 * offsets 0 and 4 are the begin and end addresses of an array of 12-byte elements. It passes the
 * current element count by address to sub_001B7348, grows or shrinks the array to match the value
 * left in that slot, then visits every element field by field. The second moves the nodes of one
 * circular doubly linked list into another, choosing at each step by comparing float keys. Both
 * start with a dispatcher entry check and end by passing register 31 to OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using Vec128 = System.Numerics.Vector4;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the record address and register 6 a value that becomes the first argument
    /// of every per-element callee. The 112-byte frame keeps saved registers 16 to 19 at offsets 48
    /// to 96, register 31 at 32, and the count slot at 16.
    /// </summary>
    public static unsafe void sub_001D31C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the routine returns before touching the stack pointer, so
        // there is no frame to unwind.
        if (RuntimeDispatcher.CheckEntry(0x1D31C0, ctx, ram)) return;

        { ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFF90))); }
        // Registers 16 to 19 are saved as full 128-bit values because the routine overwrites them
        // and must restore them before returning.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(16));
        { ctx->SetS32(5, (int)(ctx->GetS32(29) + 16)); }
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(17));
        { ctx->SetS32(16, unchecked((int)0xAAAA0000)); }
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(18));
        { ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); }
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(19));
        { ctx->SetU64(16, (ulong)(ctx->GetU64(16) | 43691UL)); }
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU64(31));
        { ctx->SetU64(19, (ulong)(ctx->GetU64(6) + ctx->GetU64(0))); }
        { ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0))); }
        { ctx->SetS32(6, 1); }
        { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))); }
        { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 4u)))); }
        { ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3))); }
        { long __mul = (long)ctx->GetS32(2) * (long)ctx->GetS32(16); ctx->LO = (ulong)(int)__mul; ctx->HI = (ulong)(int)(__mul >> 32); ctx->SetS32(2, (int)__mul); }
        { ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2)); }
        { ctx->SetU64(31, (ulong)(1913360UL)); }
        // The count goes to the slot at sp+16, whose address register 5 carries into sub_001B7348.
        // The value read back from that slot afterwards is treated as the target count.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(2));
        // Register 31 was loaded with the guest return address just before, as it is before every
        // call in this routine.
        sub_001B7348(ctx, ram);
        { ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 4u)))); }
        { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))); }
        { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 16u)))); }
        { ctx->SetS32(2, (int)(ctx->GetS32(18) - ctx->GetS32(2))); }
        { long __mul = (long)ctx->GetS32(2) * (long)ctx->GetS32(16); ctx->LO = (ulong)(int)__mul; ctx->HI = (ulong)(int)(__mul >> 32); ctx->SetS32(2, (int)__mul); }
        { ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2)); }
        { ctx->SetS32(3, (int)(ctx->GetS32(2) - ctx->GetS32(4))); }
        // Begin and end are reloaded after the call. Register 3 is old count minus target and
        // register 16 is target minus old. A negative difference grows the array, a positive one
        // shrinks it, and zero leaves it unchanged.
        bool isNonNegative = ctx->GetS64(3) >= 0L;
        { ctx->SetS32(16, (int)(ctx->GetS32(4) - ctx->GetS32(2))); }
        if (!isNonNegative)
        {
            { ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); }
            { ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); }
            { ctx->SetU64(31, (ulong)(1913412UL)); }
            { ctx->SetS32(6, 12); }
            // For growth, sub_0047C480 receives the frame base, zero and 12. sub_001D2E08 then
            // receives the record, the current end, the number of elements to add, and that same
            // frame address as its fourth argument.
            sub_0047C480(ctx, ram);
            { ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); }
            { ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); }
            { ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); }
            { ctx->SetU64(31, (ulong)(1913432UL)); }
            { ctx->SetU64(7, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); }
            sub_001D2E08(ctx, ram);
        }
        else
        {
            // Shrinking example: old count 5 and target 3 give an excess of 2, which is 24 bytes,
            // so the new end is the old end minus 24.
            bool isNonPositive = ctx->GetS64(3) <= 0L;
            { ctx->SetS32(2, 12); }
            if (!isNonPositive)
            {
                { long __mul = (long)ctx->GetS32(3) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)__mul; ctx->HI = (ulong)(int)(__mul >> 32); ctx->SetS32(2, (int)__mul); }
                { ctx->SetS32(3, (int)(ctx->GetS32(18) - ctx->GetS32(2))); }
                { ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); }
                { ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u); }
                { ctx->SetS32(4, (int)(ctx->GetS32(5) - ctx->GetS32(3))); }
                // This loop only steps register 3 in 12-byte strides until it reaches the old end.
                // The byte count in register 4 was already taken before it.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    { ctx->SetS32(3, (int)(ctx->GetS32(3) + 12)); }
                    { ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u); }
                    while (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        { ctx->SetS32(3, (int)(ctx->GetS32(3) + 12)); }
                        { ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u); }
                    }
                }

                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 4u)))); }
                { ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4))); }
                // The end word is lowered by the removed byte count; begin stays where it was.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4u), ctx->GetU32(2));
            }
        }

        { ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))); }
        { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 4u)))); }
        // An empty array (begin equal to end) makes no calls. Otherwise each 12-byte element is
        // handled as three 4-byte fields at offsets 0, 4 and 8, each passed by address together
        // with register 19 and the value 1. The end word is reread after every element, so the
        // loop follows any change the callees make to it.
        if (ctx->GetU64(16) != ctx->GetU64(2))
        {
            { ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); }
            do
            {
                { ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0))); }
                { ctx->SetU64(31, (ulong)(1913548UL)); }
                { ctx->SetS32(6, 1); }
                sub_001DF0D0(ctx, ram);
                { ctx->SetS32(5, (int)(ctx->GetS32(16) + 4)); }
                { ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0))); }
                { ctx->SetU64(31, (ulong)(1913564UL)); }
                { ctx->SetS32(6, 1); }
                sub_001B7508(ctx, ram);
                { ctx->SetS32(5, (int)(ctx->GetS32(16) + 8)); }
                { ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0))); }
                { ctx->SetS32(6, 1); }
                { ctx->SetU64(31, (ulong)(1913584UL)); }
                { ctx->SetS32(16, (int)(ctx->GetS32(16) + 12)); }
                sub_001B7508(ctx, ram);
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(17) + 4u)))); }
                { ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); }
            } while (ctx->GetU64(16) != ctx->GetU64(2));
        }

        { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u))); }
        { ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u))); }
        { ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u))); }
        { ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u))); }
        { ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32u)))); }
        { ctx->SetS32(29, (int)(ctx->GetS32(29) + 112)); }
        // Saved registers and the return address are restored and the 112-byte frame is released
        // before control passes to the address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Registers 4 and 5 are the sentinel nodes of two circular doubly linked lists. In each node,
    /// the word at 0 is the next link, the word at 4 the previous link, and the word at 8 a float
    /// key. Equal sentinels mean the same list, and nothing is moved. The frame holds the
    /// first-list cursor at sp+0, the second-list cursor at sp+16, and the sentinels at 32 and 48.
    /// </summary>
    public static unsafe void sub_001D3318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1D3318, ctx, ram)) return;

        bool sameBounds = ctx->GetU64(4) == ctx->GetU64(5);
        { ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFF60))); }
        if (!sameBounds)
        {
            { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))); }
            { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))); }
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(4));
            // A sentinel whose next link points to itself marks an empty list. An empty first list
            // skips the loop and goes straight to moving the whole second list.
            bool firstIsEnd = ctx->GetU64(2) == ctx->GetU64(4);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU32(5));
            if (!firstIsEnd)
            {
                bool secondIsEnd = ctx->GetU64(3) == ctx->GetU64(5);
                { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 16u)))); }
                // With an empty second list there is nothing to move, so the frame is released and
                // the routine returns early.
                if (secondIsEnd)
                {
                    { ctx->SetS32(29, (int)(ctx->GetS32(29) + 160)); }
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }

                bool continueLoop;
                do
                {
                    { ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))); }
                    { ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5) + 8u)))); }
                    { ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(6) + 8u)))); }
                    { ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]); }
                    bool isLess = ctx->Cop1Condition;
                    { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); }
                    if (isLess)
                    {
                        { ctx->SetS32(2, 1); }
                    }

                    // When the condition is clear, only the first-list cursor advances; the
                    // second-list node stays for the next comparison.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)))); }
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2));
                    }
                    else
                    {
                        // Otherwise the current second-list node is spliced in front of the
                        // first-list cursor. Its successor, kept at sp+64, becomes the new
                        // second-list cursor, because the node's own links are rewritten.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetU32(5));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetU32(6));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetU32(5));
                        { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))); }
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetU32(4));
                        bool sameNode = ctx->GetU64(5) == ctx->GetU64(4);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetU32(4));
                        // The splice moves the range from register 5 up to, but not including,
                        // register 4 (here a single node) before register 6, using previous links.
                        // First it redirects the next links of the three nodes preceding range
                        // end, range start and target. Then it rotates the three previous links,
                        // with register 3 holding the target's old previous. A node whose next is
                        // itself is a sentinel, so no splice is done.
                        if (!sameNode)
                        {
                            { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4) + 4u)))); }
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(6));
                            { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5) + 4u)))); }
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(4));
                            { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(6) + 4u)))); }
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(5));
                            { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(6) + 4u)))); }
                            { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(4) + 4u)))); }
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4u), ctx->GetU32(2));
                            { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5) + 4u)))); }
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4u), ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4u), ctx->GetU32(3));
                        }

                        { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64u))); }
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU32(2));
                    }

                    { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))); }
                    { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 32u)))); }
                    // The loop stops once the first cursor reaches the first sentinel or the
                    // second cursor reaches the second sentinel.
                    bool reachedFirstEnd = ctx->GetU64(3) == ctx->GetU64(2);
                    { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 16u)))); }
                    if (reachedFirstEnd)
                    {
                        break;
                    }

                    { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 48u)))); }
                    continueLoop = ctx->GetU64(3) != ctx->GetU64(2);
                    { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 16u)))); }
                } while (continueLoop);
            }

            { ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 16u)))); }
            { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 48u)))); }
            // Nodes still in the second list, from its cursor up to its sentinel, are spliced in
            // one step before the first sentinel, so they land at the end of the first list.
            // Example: if the second list still holds nodes C and D, both are relinked between the
            // first list's last node and its sentinel.
            bool tailIsEnd = ctx->GetU64(6) == ctx->GetU64(5);
            { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(29) + 32u)))); }
            if (!tailIsEnd)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetU32(5));
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5) + 4u)))); }
                // Same relinking order as the splice inside the loop, with register 3 as target,
                // register 6 as range start and register 5 as range end. Register 4 keeps the
                // target's old previous link.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(3));
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(6) + 4u)))); }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(5));
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3) + 4u)))); }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(6));
                { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(3) + 4u)))); }
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(5) + 4u)))); }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4u), ctx->GetU32(2));
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)(ctx->GetU32(6) + 4u)))); }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4u), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4u), ctx->GetU32(4));
            }
        }

        { ctx->SetS32(29, (int)(ctx->GetS32(29) + 160)); }
        // No callee runs in this routine, so register 31 still holds the caller's return address
        // and never needed saving.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
