/*
 * Six routines work on guest memory through a CpuContext register file and a RAM pointer:
 * arguments arrive in registers 4 to 8 and results leave in register 2. sub_00413BA0 removes a
 * 32-bit value from a counted word array inside the object in register 4, whose count at offset
 * 3228 is also what sub_00413CA0 returns. sub_00413CA8 prepares an object by storing words at
 * offsets 3380 and 0 and running a fixed sequence of sub-calls, one of them sub_00413E28, which
 * walks a linked chain of nodes recursively. sub_00413D70 gets two values through indirect calls
 * on a fixed-address object, combines them through sub_003BFC60 and sub_004570D8, and initialises
 * the resulting object. Each routine begins with RuntimeDispatcher.CheckEntry and ends by handing
 * register 31 to RuntimeDispatcher.OnReturn; any that call others first save register 31 and the
 * registers they keep in a frame below register 29.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Removes the first entry equal to register 5 from the object's word array, shifting later
    /// entries down and decrementing the count; register 2 returns 1 if an entry was removed and 0
    /// otherwise.
    /// </summary>
    public static unsafe void sub_00413BA0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(4275104u, ctx, ram)) return;
        // The 48-byte frame holds register 31 at offset 0 and registers 17 and 16 at offsets 16
        // and 32; all three are restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // The search value and the object pointer are copied into registers 17 and 16, which this
        // routine saves and restores itself, and those copies are what the code reads after the
        // calls.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Together with the OR below, this builds all ones in the low 32 bits as the second
        // argument to sub_003DC988. Register 4 still holds the object pointer, and the call runs
        // before the array is read.
        ctx->SetS32(5, -65536);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4275140ul);
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul); sub_003DC988(ctx, ram);
        // Offset 3228 holds the entry count. A count of zero or less skips the search, and the
        // routine returns 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3228u));
        bool empty = ctx->GetS64(3) <= 0L;
        // Register 4 is the index. It starts at 0, so a match in the first slot needs no loop.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        bool shift = false;
        if (!empty)
        {
            // Entries start at offset 28 and are 4 bytes each, so entry i sits at 28 + 4*i.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool firstMatches = ctx->GetU64(2) == ctx->GetU64(17);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            bool notFound = false;
            if (!firstMatches)
            {
                // The loop starts at index 1 with register 3 at the first entry. Register 3 is
                // advanced before each read, so it points at entry i when that entry is read.
                ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(16) + 28);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                while (true)
                {
                    // The search ends when the index reaches the count. notFound then leaves shift
                    // false, and the routine returns 0.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(6) ? 1 : 0));
                    notFound = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    if (notFound) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // The search stops at the first match, so only the first of any duplicates is
                    // removed.
                    if (ctx->GetU64(2) == ctx->GetU64(17)) break;
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                }
            }
            if (!notFound)
            {
                // After a match the index is below the count, so shift becomes true. Register 2
                // takes count - 1, the bound for the copy loop.
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(5) ? 1 : 0));
                shift = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(5) + -1);
            }
        }
        if (shift)
        {
            // When the match is the last entry (index >= count - 1), nothing is copied and only
            // the count drops.
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
            if (!atEnd)
            {
                // Register 3 = object + 28 + 4*index, the removed entry's slot, and each pass
                // copies the next word into it. Example: count 4 with entries A B C D, removing B
                // (index 1), copies C to slot 1 and D to slot 2 and stops at index 3. The result
                // is A C D, with a leftover D past the new count.
                ctx->SetS32(2, ctx->GetS32(2) + 28);
                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(16));
                bool more;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    // The bound is reloaded from the count field on every pass; that field still
                    // holds the old count, because the new one is written only after the loop.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3228u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                } while (more);
            }
            // The decremented count is stored before sub_003DC9A8 is called, so that call sees the
            // shortened array.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3228u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(31, 4275300ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3228u, ctx->GetU32(2));
            sub_003DC9A8(ctx, ram);
            // The result 1 is set after the call, because the call could change register 2.
            ctx->SetS32(2, 1);
        }
        else
        {
            // With no match or an empty array, sub_003DC9A8 is still called with the object
            // pointer, matching the earlier sub_003DC988 call on this path too, and then 0 is
            // returned.
            ctx->SetU64(31, 4275220ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); sub_003DC9A8(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_0040E418 with register 4 unchanged, register 5 cleared and the caller's register 5
    /// moved to register 6, which inserts a zero second argument. Register 2 comes back from that
    /// call untouched.
    /// </summary>
    public static unsafe void sub_00413C80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4275328u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4275348ul);
        sub_0040E418(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns the entry count at offset 3228 of the object in register 4, the same field
    /// sub_00413BA0 searches and decrements. It needs no frame because it calls nothing.
    /// </summary>
    public static unsafe void sub_00413CA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4275360u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 3228u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Prepares the object in register 4 through a fixed sequence of calls. Bit 0 of register 5
    /// decides whether a final call to sub_003C0480 is made.
    /// </summary>
    public static unsafe void sub_00413CA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4275368u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // The constant 5242880 + 7832 is stored at offset 3380 before any sub-call runs.
        // sub_00413D70 reads the same offset from a fixed-address object.
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 7832);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 3380u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // sub_00412288 runs only when the word at offset 68 is non-zero; register 4 still holds
        // the object pointer for it.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 4275420ul);
            sub_00412288(ctx, ram);
        }
        // sub_00413E28 receives object + 3352 as its first argument and the word at object + 3364
        // (3352 + 12) as the head of the chain it walks.
        ctx->SetS32(4, ctx->GetS32(16) + 3352);
        ctx->SetU64(31, 4275432ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        sub_00413E28(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 3332);
        ctx->SetU64(31, 4275444ul);
        // This call and the next both take 2 in register 5, acting on the sub-objects at offsets
        // 3332 and 84.
        ctx->SetS32(5, 2);
        sub_004132B8(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 84);
        ctx->SetU64(31, 4275456ul);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        // sub_003DE4A8 receives object + 64 and the word stored at that address.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
        ctx->SetU64(31, 4275468ul);
        ctx->SetS32(4, ctx->GetS32(16) + 64);
        sub_003DE4A8(ctx, ram);
        // The word at offset 0 is overwritten with 5242880 - 6976 only after the calls above, and
        // before the two sub_003DC908 calls on offsets 24 and 0.
        ctx->SetS32(2, 5242880);
        ctx->SetS32(4, ctx->GetS32(16) + 24);
        ctx->SetS32(2, ctx->GetS32(2) + -6976);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 4275492ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        sub_003DC908(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4275504ul);
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        // Bit 0 of the second argument, kept in register 17 across the calls, decides whether
        // sub_003C0480 runs on the object last.
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 4275524ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 1 in register 2 and does nothing else.
    /// </summary>
    public static unsafe void sub_00413D68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4275560u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Builds a new object and returns it in register 2; the caller's registers 5, 6 and 7 are used
    /// only after the indirect calls and the object's creation.
    /// </summary>
    public static unsafe void sub_00413D70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4275568u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // Register 16 holds the fixed base 5832704 + 10536 for both indirect calls. Arguments 5, 6
        // and 7 are moved into registers 19, 20 and 18, which are saved in the 96-byte frame.
        ctx->SetS32(16, 5832704);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetS32(16, ctx->GetS32(16) + 10536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        // The word at base + 3380 points to a table. The first call's register 4 is the base plus
        // the signed 16-bit value at +56, and the word at +60 is the call target, taken before
        // register 4 is adjusted.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3380u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
        { uint _t = ctx->GetU32(2); ctx->SetU64(31, 4275636ul); ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(16)); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
        // After the first call, the pointer at base + 3380 is read again and the first result
        // moves to register 17. The second call uses the halfword at +64 and the target at +68 the
        // same way.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 3380u));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
        { uint _t = ctx->GetU32(2); ctx->SetU64(31, 4275660ul); ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(16)); RuntimeDispatcher.CallIndirect(_t, ctx, ram); }
        // sub_003BFC60 receives, in registers 4 to 8: the first result, 60, 8, 0 and the second
        // result.
        ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, 60);
        ctx->SetU64(31, 4275684ul);
        ctx->SetS32(6, 8); sub_003BFC60(ctx, ram);
        ctx->SetU64(31, 4275692ul);
        // The result of sub_003BFC60 goes straight to sub_004570D8, and its result becomes the
        // object kept in register 16.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); sub_004570D8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // The caller's register 7 is stored at offset 8 of the new object before sub_0044ACC8 runs
        // on it with the caller's registers 5 and 6.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(18));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 4275716ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); sub_0044ACC8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Walks a chain of nodes linked through offset 4, starting from register 5. For each node it
    /// first recurses on the chain headed by the node's word at offset 0, then calls sub_003C0540
    /// on the node. Register 4 is passed unchanged to every call, and a zero head ends the walk at
    /// once.
    /// </summary>
    public static unsafe void sub_00413E28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4275752u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        while (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(31, 4275800ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); sub_00413E28(ctx, ram);
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            // The next link is read before sub_003C0540 runs, so moving on does not depend on the
            // node's memory after that call. Example: with A linked to B through offset 4 and A's
            // offset 0 pointing to C, C's subtree is handled first, then A, then B.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            if (!isNull)
            {
                ctx->SetU64(31, 4275816ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); sub_003C0540(ctx, ram);
            }
            ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
