/*
 * Six routines act on guest registers and memory through CpuContext and Ps2Memory. Each begins
 * with a RuntimeDispatcher.CheckEntry test on its own address and ends with OnReturn to the
 * address in register 31. Two of them search a tree whose header sits 4 bytes into the object in
 * register 5 and whose root pointer sits at offset 12; each node has links at offsets 0 and 4 and
 * an unsigned key at offset 16. They write the found node, or the header, to the word register 4
 * points to. One adds 16 to a node pointer to reach that key, and three build stack frames and
 * pass arguments on to other routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00257560(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the rest of the body is skipped, so nothing in registers or
        // memory changes.
        if (RuntimeDispatcher.CheckEntry(0x257560u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        // Register 0 serves as zero throughout. A null root skips the descent and leaves register
        // 7 at the header address r5+4.
        var b = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(7, ctx->GetS32(5) + 4);
        if (!(b))
        {
            // The search key is read once, from the word at the address in register 6.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            while (true)
            {
                // A node whose key is not below the search key becomes the candidate in register
                // 7, and the walk follows its offset-4 link; otherwise it follows the offset-0
                // link. For example, with search key 7 and root key 9, the test 9 < 7 fails, so
                // the root becomes the candidate.
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(8)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                }

                // A null link ends the walk, leaving register 7 at the smallest key not below the
                // search key, or at the header.
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            }
        }

        ctx->SetS32(5, ctx->GetS32(5) + 4);
        // A candidate equal to the header means no key was large enough, so the header is stored
        // as the not-found answer.
        if (ctx->GetU64(7) == ctx->GetU64(5))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16u));
            // The candidate's key is at least the search key. If the search key is also not below
            // it, the keys are equal and the node is stored. In the example, 7 < 9 holds, so the
            // header is written instead.
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(7));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
            }
        }

        // Register 2 returns the output address that came in register 4.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002575C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2575C0u, ctx, ram)) return;
        // Loads the word at register 4 and adds 16, giving the address of that node's key field;
        // no null check is made.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, ctx->GetS32(2) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002575D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2575D0u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        var b = ctx->GetU64(3) == ctx->GetU64(0);
        // Unlike sub_00257560, the candidate starts at the header and no equality test follows, so
        // the first key not below the search key is reported.
        ctx->SetS32(5, ctx->GetS32(5) + 4);
        if (!(b))
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            while (true)
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(6)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                }

                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            }
        }

        // Stores the candidate, which is the header when the tree is empty or every key is
        // smaller.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00257610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x257610u, ctx, ram)) return;
        // The 48-byte frame holds a local word at offset 0, the return address at 16 and register
        // 16 at 32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The word at register 6 is copied onto the stack, and the stack address replaces it. So
        // sub_00243838 gets a pointer to a local copy, with registers 4 and 5 unchanged and
        // register 8 cleared.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x257634u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        sub_00243838(ctx, ram);
        // Register 16 kept the incoming register 4 across the call, so that pointer is returned
        // rather than the callee's result.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00257648(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x257648u, ctx, ram)) return;
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        // The 64-byte frame holds a three-word block at offsets 0 to 8, a buffer at 16, the return
        // address at 32 and register 16 at 48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
        // These two steps build the constant 4980736 - 13664 = 4967072, which becomes the block's
        // first word.
        ctx->SetS32(2, 4980736);
        // Shifting left and then arithmetic right by 16 sign-extends the low half of register 7;
        // for example, 0x0001FFFF becomes -1.
        ctx->SetS32(8, (int)((uint)ctx->GetU32(7) << 16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -13664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(8, ctx->GetS32(8) >> 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetU64(31, 0x257688u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        // The arguments are the buffer at sp+16 and the block at sp, which holds the constant, the
        // incoming register 4 and the incoming register 6. Registers 6, 7 and 8 carry the incoming
        // register 8, the incoming register 5 and the sign-extended value.
        sub_001DF118(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x257698u);
        ctx->SetS32(5, 2);
        // The first result waits in register 16 while sub_001DF498 gets the block address and 2,
        // and is then returned in register 2.
        sub_001DF498(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002576B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2576B0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Same frame and block as sub_00257648, but the incoming register 5 goes to register 6 and
        // the sign-extended value to register 7. Register 8 is left as passed, and sub_001DF280 is
        // called instead.
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(2, 4980736);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
        ctx->SetS32(2, ctx->GetS32(2) + -13664);
        ctx->SetS32(7, (int)((uint)ctx->GetU32(7) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetS32(7, ctx->GetS32(7) >> 16);
        ctx->SetU64(31, 0x2576ECu);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        sub_001DF280(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2576FCu);
        ctx->SetS32(5, 2);
        // The result of sub_001DF280 survives this call in register 16 and becomes the return
        // value.
        sub_001DF498(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
