/*
 * Manages nodes kept on singly linked lists whose head pointers sit in fixed words of emulated
 * memory. Each function takes its arguments and returns its result through the register slots of
 * ctx, and touches memory only through Ps2Memory. The push functions link a node onto a list
 * through the node's +12 word. The two acquire functions either pop a node from a list or obtain a
 * fresh one, then mark it and record it in a bounded pointer array. The walker drains the pushed
 * list by calling two methods found through each node's table, and four small getters return the
 * same global word.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
#pragma warning disable CS1591

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// 0x003B2D80
    public static void sub_003B2D80(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped. Otherwise register 3 gets the base
        // 5439488 and register 2 gets the word 21524 bytes below it, because adding 4294945772 to
        // a uint wraps modulo 2^32 (5439488 + 4294945772 − 4294967296 = 5417964).
        if (RuntimeDispatcher.CheckEntry(3878272u, ctx, ram)) return;
        ctx->SetS32(3, (int)5439488);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(3) + 4294945772)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// 0x003B2D90
    public static void sub_003B2D90(CpuContext* ctx, byte* ram)
    {
        // Same result as sub_003B2D80: register 2 gets the word at 5417964, and register 3 is left
        // holding 5439488.
        if (RuntimeDispatcher.CheckEntry(3878288u, ctx, ram)) return;
        ctx->SetS32(3, (int)5439488);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(3) + 4294945772)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// 0x003B2DA0
    public static void sub_003B2DA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3878304u, ctx, ram)) return;
        // Reserves a 48-byte frame in register 29. Registers 16 and 17 are saved as full 128-bit
        // values at +32 and +16, and register 31 at +0; the exit must read them back from the same
        // offsets before releasing the frame.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32),ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16),ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0),ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(4) + 0)));
        // Keeps only the top seven bits of the word at a0 (register 4). The XOR with 32 leaves
        // zero exactly when those bits equal 32; for example, a word of 0x40000005 shifts to 32
        // and then becomes 0.
        ctx->SetS32(2, (int)(((uint)((int)ctx->GetS32(2))) >> 25));
        ctx->SetU64(2, (ctx->GetU64(2) ^ 32));
        // Any other value skips the method call and goes straight to the pop path at the end,
        // which stores zero at node+12.
        bool useFreeList = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 8 holds the list base before the branch, so every way into the pop path at the
        // end finds it set.
        ctx->SetS32(8, (int)4849664);
        if (!useFreeList)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(4) + 36)));
            // A null pointer at a0+36 also falls through to the plain pop path.
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                useFreeList = true;
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(5) + 0)));
                // Calls through the object at a0+36. Its first word points to a table whose signed
                // halfword at +80 is added to the object pointer to form the first argument, and
                // whose word at +84 is the target address.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram,(ctx->GetU32(3) + 80)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(3) + 84)));
                // Register 31 gets the address where execution resumes after the call, matching
                // the address OnReturn later receives.
                ctx->SetU64(31, (uint)(int)(3878436));
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(7, (int)4849664);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(7) + 4294964764)));
                // Register 17 becomes 1 when the call returned nonzero in register 2 and 0
                // otherwise, because the unsigned test 0 < r2 fails only for zero. This 0/1 value
                // is what ends up at node+12.
                ctx->SetU64(17, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
                // The head word, 2532 bytes below 4849664, is non-null, so the node it names is
                // popped.
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 0)));
                    ctx->SetS32(3, (int)4849664);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 12)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(3) + 4294958964)));
                    ctx->SetU64(6, (ctx->GetU64(2) | 4));
                    // The head takes the node's +12 link before the node's first word is rewritten
                    // with 4 ORed in, which unlinks the node.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 4294964764),ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0),ctx->GetU32(6));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(5) + 4)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(5) + 0)));
                    // The record addressed by the word 8332 bytes below 4849664 holds a capacity
                    // at +0, a count at +4 and an array base at +8. Register 2 is 1 when count <
                    // capacity, compared as signed values.
                    ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(5) + 8)));
                        // Stores the node at array[count], count × 4 bytes past the base, then
                        // writes back count+1. For example, count 3, capacity 8 and base B put the
                        // node at B+12 and leave the count at 4.
                        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0),ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4),ctx->GetU32(4));
                    }
                    else
                    {
                        // The array is full, so the node is not recorded, and its first word is
                        // written back with the mask −5, which clears the 4 bit and keeps all
                        // others.
                        ctx->SetS32(2, (int)-5);
                        ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0),ctx->GetU32(2));
                    }
                    // Once the node is off the list, +12 no longer serves as a link and takes the
                    // call result; register 2 returns the node.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12),ctx->GetU32(17));
                    ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
                }
                else
                {
                    // The list is empty, so sub_003AD6B8 is called with 16 in register 5 and, in
                    // register 4, the word 26344 bytes below 5439488.
                    ctx->SetS32(2, (int)5439488);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, (uint)(int)(3878564));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(2) + 4294940952)));
                    sub_003AD6B8(ctx, ram);
                    // The pointer returned in register 2 is kept in register 16 and passed with 5
                    // to sub_003ACB48. It then gets the call result at +12 and 5210560 (5242880 −
                    // 32320) at +8 before being returned.
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(5, (int)5);
                    ctx->SetU64(31, (uint)(int)(3878580));
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, (int)5242880);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12),ctx->GetU32(17));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + -32320));
                    ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8),ctx->GetU32(3));
                }
            }
        }
        // Runs the same pop-or-allocate sequence as above, except that the node's +12 word is set
        // to zero instead of a call result.
        if (useFreeList)
        {
            // Here register 5 holds the popped node and register 6 the array record.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(8) + 4294964764)));
            ctx->SetS32(3, (int)4849664);
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(5) + 0)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(5) + 12)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(3) + 4294958964)));
                ctx->SetU64(7, (ctx->GetU64(2) | 4));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(8) + 4294964764),ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0),ctx->GetU32(7));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(6) + 4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(6) + 0)));
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(6) + 8)));
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0),ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 4),ctx->GetU32(4));
                }
                else
                {
                    ctx->SetS32(2, (int)-5);
                    ctx->SetU64(2, (ctx->GetU64(7) & ctx->GetU64(2)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0),ctx->GetU32(2));
                }
                ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 12),ctx->GetU32(0));
            }
            else
            {
                // The list is empty, so a block is obtained and set up as in the branch above,
                // with zero stored at +12.
                ctx->SetS32(2, (int)5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, (uint)(int)(3878708));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(2) + 4294940952)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, (int)5);
                ctx->SetU64(31, (uint)(int)(3878724));
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, (int)5242880);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12),ctx->GetU32(0));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + -32320));
                ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8),ctx->GetU32(3));
            }
        }
        // Restores the saved registers from the offsets used at entry, then releases the 48 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram,(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// 0x003B2F70
    public static void sub_003B2F70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3878768u, ctx, ram)) return;
        ctx->SetS32(3, (int)5439488);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(3) + 4294945772)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// 0x003B2F80
    public static void sub_003B2F80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3878784u, ctx, ram)) return;
        ctx->SetS32(3, (int)5439488);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(3) + 4294945772)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// 0x003B2F90
    public static void sub_003B2F90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3878800u, ctx, ram)) return;
        // Reserves 80 bytes, with registers 16, 17 and 18 at +64, +48 and +32 and register 31 at
        // +16. This leaves +0 to +15 as a scratch buffer whose address is passed to sub_00364288,
        // sub_00364340 and sub_003642D0 below.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32),ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64),ctx->GetVec(16));
        // Register 18 keeps a0 so that its +36 field can still be read after the calls that
        // follow.
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48),ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16),ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(18) + 0)));
        ctx->SetS32(2, (int)(((uint)((int)ctx->GetS32(2))) >> 25));
        ctx->SetU64(2, (ctx->GetU64(2) ^ 32));
        ctx->SetS32(3, (int)5439488);
        // If the top seven bits are not 32 (the same test as in sub_003B2DA0), the function only
        // returns the global word at 5417964, like the small getters.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(3) + 4294945772)));
        }
        else
        {
            // This list has its head 2496 bytes below 4849664 and links through node+16, not +12.
            // The node is recorded in the same bounded array as in sub_003B2DA0.
            ctx->SetS32(7, (int)4849664);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(7) + 4294964800)));
            ctx->SetS32(3, (int)4849664);
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 0)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 16)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(3) + 4294958964)));
                ctx->SetU64(6, (ctx->GetU64(2) | 4));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 4294964800),ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0),ctx->GetU32(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(5) + 4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(5) + 0)));
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(5) + 8)));
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0),ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4),ctx->GetU32(4));
                }
                else
                {
                    ctx->SetS32(2, (int)-5);
                    ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0),ctx->GetU32(2));
                }
                // Register 17 points at the node's +12 field. sub_00364250 is called on it, and if
                // that returns zero, sub_003B3B98 is called on the same address with zero in
                // register 5.
                ctx->SetS32(17, (int)(ctx->GetS32(16) + 12));
                ctx->SetU64(31, (uint)(int)(3878960));
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_00364250(ctx, ram);
                bool found = ctx->GetU64(2) != ctx->GetU64(0);
                // Register 2 is reloaded with 5439488 on both outcomes because the read of the
                // word 21088 bytes below it, after the branch, depends on it.
                ctx->SetS32(2, (int)5439488);
                if (!found)
                {
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, (uint)(int)(3878980));
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_003B3B98(ctx, ram);
                    ctx->SetS32(2, (int)5439488);
                }
            }
            else
            {
                // The list is empty, so sub_003AD6B8 is called with 20 in register 5, and its
                // result goes to sub_003A4BC0, whose return value becomes the node.
                ctx->SetS32(2, (int)5439488);
                ctx->SetS32(5, 20);
                ctx->SetU64(31, (uint)(int)(3879004));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(2) + 4294940952)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(31, (uint)(int)(3879012));
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003A4BC0(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)5439488);
            }
            // Calls sub_00364288 with the scratch buffer and the word 21088 bytes below 5439488
            // plus 8. It then calls sub_00364340 with node+12 and the buffer, and finally
            // sub_003642D0 with the buffer and 2.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(2) + 4294946208)));
            ctx->SetS32(17, (int)(ctx->GetS32(16) + 12));
            ctx->SetU64(31, (uint)(int)(3879040));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));
            sub_00364288(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, (uint)(int)(3879052));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00364340(ctx, ram);
            ctx->SetS32(5, (int)2);
            ctx->SetU64(31, (uint)(int)(3879064));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003642D0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(18) + 36)));
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            // When a0+36 is non-null, a method is called through its table, with the offset
            // halfword at +176 and the target at +180. A nonzero result repeats the three-call
            // sequence on node+12, with that result in place of the global pointer.
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(5) + 0)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram,(ctx->GetU32(3) + 176)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(3) + 180)));
                ctx->SetU64(31, (uint)(int)(3879096));
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, (uint)(int)(3879112));
                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00364288(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, (uint)(int)(3879124));
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_00364340(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, (uint)(int)(3879136));
                    ctx->SetS32(5, (int)2);
                    sub_003642D0(ctx, ram);
                }
                // Register 2 is reset to the node, since the calls may have left another value
                // there.
                ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            }
        }
        // Restores registers 16, 17, 18 and 31 from their entry offsets and releases the 80-byte
        // frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,(ctx->GetU32(29) + 64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram,(ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram,(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// 0x003B3120
    public static void sub_003B3120(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3879200u, ctx, ram)) return;
        // Reserves 64 bytes, saving registers 18, 17 and 16 at +16, +32 and +48 and register 31 at
        // +0.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16),ctx->GetVec(18));
        // Register 18 holds the base 4849664, whose head word 2532 bytes below is the list the
        // push functions fill.
        ctx->SetS32(18, (int)4849664);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48),ctx->GetVec(16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(18) + 4294964764)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32),ctx->GetVec(17));
        // An empty list makes the function return without calling anything.
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0),ctx->GetU64(31));
        if (!isEmpty)
        {
            ctx->SetU64(17, (ctx->GetU64(18) + ctx->GetU64(0)));
            bool hasNext;
            do
            {
                // Each pass takes the current head, reads its table pointer from +8 and saves its
                // +12 link in register 16 before any call. This way the walk continues even if the
                // calls rewrite that field.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(17) + 4294964764)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(4) + 8)));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(4) + 12)));
                // For the first call, the signed halfword at table+96 is added to the node pointer
                // to form the first argument, and the word at table+100 is the target.
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram,(ctx->GetU32(2) + 96)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(2) + 100)));
                ctx->SetU64(31, (uint)(int)(3879268));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
                // The head word is read again after the first call; if it is non-null, a second
                // method is called on that node through table+120 and table+124, with 3 in
                // register 5.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(17) + 4294964764)));
                ctx->SetS32(5, (int)3);
                if (ctx->GetU64(6) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(6) + 8)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram,(ctx->GetU32(2) + 120)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(2) + 124)));
                    ctx->SetU64(31, (uint)(int)(3879300));
                    ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                }
                // The head advances to the saved link only after both calls, so the calls still
                // see this node at the head. A zero link ends the loop with the head left at zero.
                hasNext = ctx->GetU64(16) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294964764),ctx->GetU32(16));
            } while (hasNext);
        }
        // Restores the saved registers from their entry offsets and releases the 64 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram,(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram,(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// 0x003B31A8
    public static void sub_003B31A8(CpuContext* ctx, byte* ram)
    {
        // Pushes node a0 onto the front of the list: its +12 word takes the old head, then the
        // head takes a0. Reading the head before overwriting it keeps the rest of the list
        // reachable.
        if (RuntimeDispatcher.CheckEntry(3879336u, ctx, ram)) return;
        ctx->SetS32(3, (int)4849664);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(3) + 4294964764)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 12),ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4294964764),ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// 0x003B31C0
    public static void sub_003B31C0(CpuContext* ctx, byte* ram)
    {
        // Performs the same push as sub_003B31A8, onto the same list head.
        if (RuntimeDispatcher.CheckEntry(3879360u, ctx, ram)) return;
        ctx->SetS32(3, (int)4849664);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(3) + 4294964764)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 12),ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4294964764),ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
