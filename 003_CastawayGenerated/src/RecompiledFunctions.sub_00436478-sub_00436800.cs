/*
 * Routines that act on a CpuContext register file and a flat ram buffer, with register 29 as the
 * stack pointer, register 31 as the return address, registers 4 to 7 carrying arguments, register
 * 2 carrying the result, and register 0 added in as a zero to copy one register into another.
 * Shared state lives at fixed ram addresses: a free list of node records headed at 0x00596E08, a
 * pending list with its head word at 0x004A3F44 and its tail word at 0x004A3F48, and a second list
 * headed at 0x004A3F4C. sub_00436658 and sub_00436800 take a node from the free list, fill it and
 * append it to the pending list while bit 0x10000 of Cop0 register 12 is held clear. sub_00436540
 * walks the 0x004A3F4C list and puts type-9 nodes back on the free list. Every function starts
 * with RuntimeDispatcher.CheckEntry at its own address, and every one except the two fall-through
 * entries ends by passing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    #region FUNCTION sub_00436478
    public static unsafe void sub_00436478(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this function's own address; when it returns true the whole body is
        // skipped, including the stack adjustment, and no registers are changed here.
        if (RuntimeDispatcher.CheckEntry(0x436478u, ctx, ram))
            return;

        // Reserves a 16-byte frame; only its first doubleword is used, to keep register 31 across
        // the three calls below.
        ctx->SetS32(29, ctx->GetS32(29) + (-0x10));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Before each call, register 31 is loaded with the address just past that call, since the
        // callee returns through register 31; this function itself returns to the copy saved on
        // the stack.
        ctx->SetU64(31, 0x436488u);
        // The first call gets argument 1 in register 4; the second and third get 2.
        ctx->SetS32(4, 1);

        sub_00482FA8(ctx, ram);

        ctx->SetU64(31, 0x436490u);
        ctx->SetS32(4, 2);

        sub_00482FA8(ctx, ram);

        ctx->SetU64(31, 0x436498u);
        ctx->SetS32(4, 2);

        sub_00482ED8(ctx, ram);

        // Builds the source address 0x004A0000 + 0x3F90 = 0x004A3F90 and the destination
        // 0x10000000 | 0x5000 = 0x10005000, then moves 16 bytes between them as one 128-bit read
        // and one 128-bit write.
        ctx->SetS32(3, 0x004A0000);
        ctx->SetS32(4, 0x10000000);
        ctx->SetS32(3, ctx->GetS32(3) + (0x00003F90));
        ctx->SetU64(4, (ctx->GetU64(4) | (0x00005000u)));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(3)));
        // Register 31 is restored between the load and the store; this order does not affect the
        // copy, because neither address uses register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(2));
        ctx->SetS32(29, ctx->GetS32(29) + (0x00000010));


        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    #endregion

    #region FUNCTION sub_004364C0
    public static unsafe void sub_004364C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4364C0u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + (-0x10));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x4364D0u);
        // Passes this function's second argument, register 5, as the first argument of
        // sub_00428AE8.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));

        sub_00428AE8(ctx, ram);

        // Sets bit 0x10000 of Cop0 register 12 after the call. The list appenders further down
        // clear this bit before editing the shared lists and set it again afterwards; this wrapper
        // only does the set.
        ref uint _cop0_12 = ref ctx->Cop0[12];
        _cop0_12 = (uint)((uint)_cop0_12 | (0x00010000u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Returns 0 in register 2, whatever sub_00428AE8 left there.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + (0x00000010));


        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    #endregion

    #region FUNCTION sub_004364E8
    public static unsafe void sub_004364E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4364E8u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + (-0x10));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x4364F8u);
        // Same shape as sub_004364C0, with sub_00436B70 as the callee: register 5 moves to
        // register 4, the bit is set afterwards, and 0 is returned.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));

        sub_00436B70(ctx, ram);

        ref uint _cop0_12 = ref ctx->Cop0[12];
        _cop0_12 = (uint)((uint)_cop0_12 | (0x00010000u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + (0x00000010));


        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    #endregion

    #region FUNCTION sub_00436510
    public static unsafe void sub_00436510(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x436510u, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + (-0x10));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x436520u);
        // Same shape again, forwarding register 5 to sub_00428948.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));

        sub_00428948(ctx, ram);

        ref uint _cop0_12 = ref ctx->Cop0[12];
        _cop0_12 = (uint)((uint)_cop0_12 | (0x00010000u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + (0x00000010));


        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    #endregion

    #region FUNCTION sub_00436538
    public static unsafe void sub_00436538(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x436538u, ctx, ram))
            return;

        // Raises register 29 by 0x30 before falling into sub_00436540, which reserves 0x40 and
        // later releases the same 0x40. Entering here therefore leaves the stack pointer 0x30
        // above its entry value on return.
        ctx->SetS32(29, ctx->GetS32(29) + (0x00000030));

        // fall through to sub_00436540

        sub_00436540(ctx, ram);
    }

    #endregion

    #region FUNCTION sub_00436540
    public static unsafe void sub_00436540(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x436540u, ctx, ram))
            return;

        // Saves registers 16 to 19 as full 128-bit values, because they are reused as loop
        // constants. Register 31 is not saved, since this function makes no calls.
        ctx->SetS32(29, ctx->GetS32(29) + (-0x40));

        // Register 19 takes this base, so that base + 0x3F4C addresses the head word of the list
        // walked below.
        ctx->SetS32(14, 0x004A0000);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (0x00000030u), ctx->GetVec(16));
        ctx->SetS32(10, 0x10000000);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (0x00000020u), ctx->GetVec(17));
        ctx->SetS32(9, 0x10000000);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (0x00000010u), ctx->GetVec(18));
        ctx->SetS32(8, 0x10000000);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29), ctx->GetVec(19));
        // Constants are set once for the loop. Registers 10, 9, 8 and 6 become the addresses
        // 0x1000E010, 0x1000A020, 0x1000A030 and 0x1000A000. Register 7 becomes the mask
        // 0x0FFFFFFF. Registers 18 and 17 hold the node types 3 and 9. Register 13 starts at 1, so
        // the loop runs only once unless a node is removed.
        ctx->SetS32(7, 0x0FFF0000);
        ctx->SetS32(6, 0x10000000);
        ctx->SetU64(19, ctx->GetU64(14) + ctx->GetU64(0));
        ctx->SetS32(13, 0x00000001);
        ctx->SetS32(18, 0x00000003);
        ctx->SetS32(17, 0x00000009);
        ctx->SetS32(16, 0x004A0000);
        ctx->SetS32(12, 0x00000001);
        ctx->SetU64(10, (ctx->GetU64(10) | (0x0000E010u)));
        ctx->SetS32(25, 0x00000004);
        ctx->SetU64(9, (ctx->GetU64(9) | (0x0000A020u)));
        ctx->SetU64(8, (ctx->GetU64(8) | (0x0000A030u)));
        ctx->SetU64(7, (ctx->GetU64(7) | (0x0000FFFFu)));
        ctx->SetS32(24, 261);
        ctx->SetU64(6, (ctx->GetU64(6) | (0x0000A000u)));
        ctx->SetS32(15, 0x004A0000);
        ctx->SetS32(11, 0x00590000);
        // Each pass inspects only the current head node. Register 13 is the stop flag: the
        // do-while repeats only while it is 0, and a continue jumps straight to that test, so any
        // branch that sets it to 1 ends the walk.
        do
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (0x00003F4Cu)));
            // An empty list, with a head word of 0, ends the walk at once.
            if (ctx->GetU64(5) == ctx->GetU64(0))
                break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (0x00000004u)));
            // The node type is the word at offset 4. A type-3 node stays on the list. The code
            // writes 1 to 0x004A3F58, then writes 4, 0, the node's word at offset 8 masked to its
            // low 28 bits, and 261 to the four prepared addresses in that order, and stops.
            if (ctx->GetU64(2) == ctx->GetU64(18))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (0x00003F58u), ctx->GetU32(12));
                ctx->SetS32(13, 0x00000001);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(25));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (0x00000008u)));
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(7)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(24));
                continue;
            }
            // Any type other than 3 or 9 goes to the loop test with register 13 unchanged.
            if (ctx->GetU64(2) != ctx->GetU64(17))
                continue;
            // For a type-9 node, the doubleword at offset 0x18 is copied to offset 0x80 of the
            // record in register 4, then read back from there for the comparison.
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(5) + (0x00000018u)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + (0x00000080u), ctx->GetU64(2));
            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + (0x00000080u)));
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + (0x00000078u)));
            // The test is unsigned: record+0x78 < node+0x18 − 1. With a node value of 10 and a
            // record value of 9, the test is 9 < 9, which is false, so the node is removed; a
            // record value of 5 gives 5 < 9, which is true. A node value of 0 wraps to
            // 0xFFFFFFFFFFFFFFFF, so every record value except that maximum counts as below.
            ctx->SetS64(3, ctx->GetS64(3) + (-1L));
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // When the record value is still below, the code writes 1 to 0x004A3F5C and stops
                // the walk, keeping the node.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(15) + (0x00003F5Cu), ctx->GetU32(12));
                ctx->SetS32(13, 0x00000001);
                continue;
            }
            // Otherwise the node is unlinked. The head takes the node's next word at offset 0, the
            // node's next word takes the free-list head at 0x00590000 + 0x6E08 = 0x00596E08, and
            // the node becomes the new free-list head. Register 13 is cleared, so the walk goes on
            // to the new head.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(13, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + (0x00006E08u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + (0x00003F4Cu), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + (0x00006E08u), ctx->GetU32(5));
        } while (ctx->GetU64(13) == ctx->GetU64(0));

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x00000030u)));

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x00000020u)));

        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x00000010u)));

        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));

        ctx->SetS32(29, ctx->GetS32(29) + (0x00000040));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    #endregion

    #region FUNCTION sub_00436658
    public static unsafe void sub_00436658(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x436658u, ctx, ram))
            return;

        // Reserves 0x70 bytes: six 128-bit slots for registers 16 to 21 and the return address at
        // offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + (-0x70));

        ctx->SetS32(3, 0x00590000);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (0x00000060u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (0x00000050u), ctx->GetVec(17));
        // The arguments are moved into saved registers so they survive the calls. Register 16
        // takes the record pointer from register 4, 18 takes register 5, 19 takes register 7, and
        // 20 takes register 6.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (0x00000040u), ctx->GetVec(18));
        ctx->SetS32(17, 0x004A0000);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (0x00000030u), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (0x00000020u), ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (0x00000010u), ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(21, 0x004A0000);
        ctx->SetS32(4, 0x00010000);
        // Clears bit 0x10000 of Cop0 register 12 and repeats until reading the register back shows
        // the bit clear. Everything up to the matching set further down runs with the bit clear.
        do
        {
            ref uint _cop0_12 = ref ctx->Cop0[12];
            _cop0_12 = (uint)((uint)_cop0_12 & (0xFFFEFFFFu));
            ctx->SetS32(2, (int)ctx->Cop0[12]);
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(4)));
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        // Increments the word at record+0x58 once for each node queued.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (0x00000058u)));
        // Register 4 is set to 0x00596E08, the free-list head address, before the branch;
        // sub_003DA970 receives it as its argument when the free list is empty.
        ctx->SetS32(4, ctx->GetS32(3) + (0x00006E08));
        ctx->SetS32(2, ctx->GetS32(2) + (0x00000001));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (0x00000058u), ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (0x00006E08u)));
        // Takes a node from the free list when one is there, advancing the free-list head to that
        // node's next word.
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (0x00006E08u), ctx->GetU32(2));
        }
        else
        {
            ctx->SetU64(31, 0x4367E0u);

            // When the free list is empty, the node is the result sub_003DA970 returns in register
            // 2.
            sub_003DA970(ctx, ram);

            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // Register 4 now holds the pending-list head word from 0x004A3F44; its value decides below
        // whether the list was empty.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (0x00003F44u)));
        ctx->SetS32(2, (0x00000002));
        // Fills the node: type 2 at offset 4, register 18 at 8, the record's doubleword at 0x88
        // copied to 0x18, register 19 at 0x14, register 20 at 0x10, and a zero next link at 0,
        // because the node becomes the tail.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (0x00000004u), ctx->GetU32(2));
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + (0x00000088u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (0x00000008u), ctx->GetU32(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + (0x00000018u), ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (0x00000014u), ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (0x00000010u), ctx->GetU32(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
        // For a non-empty list, the old tail named at 0x004A3F48 gets this node as its next, and
        // then the tail word is updated.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (0x00003F48u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (0x00003F48u), ctx->GetU32(5));
        }
        else
        {
            // For an empty list, the node becomes both head and tail, and sub_00427E40 is called
            // with the record pointer and 0 while the bit is still clear.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + (0x00003F44u), ctx->GetU32(5));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (0x00003F48u), ctx->GetU32(5));
            ctx->SetU64(31, 0x436834u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));

            sub_00427E40(ctx, ram);
        }
        // Sets bit 0x10000 again, closing the section opened by the loop above.
        ref uint _cop0_12_set = ref ctx->Cop0[12];
        _cop0_12_set = (uint)((uint)_cop0_12_set | (0x00010000u));
        // When the word at record+0x50 is nonzero, it is cleared and the word at record+0x54 is
        // passed to sub_003E2080 and then to sub_003E2090. Their results are compared as signed
        // 64-bit values, and sub_003E1F98 is called with the same argument only when the first
        // result is smaller.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (0x00000050u)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x00000060u)));
        }
        else
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (0x00000054u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (0x00000050u), ctx->GetU32(0));
            ctx->SetU64(31, 0x436854u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

            sub_003E2080(ctx, ram);

            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x436860u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

            sub_003E2090(ctx, ram);

            ctx->SetU64(16, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
            bool isBelow = ctx->GetU64(16) != ctx->GetU64(0);

            // Reloads register 16 only after the comparison is captured in isBelow, because the
            // first result was held in it until then.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x00000060u)));
            if (isBelow)
            {
                ctx->SetU64(31, 0x436874u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                sub_003E1F98(ctx, ram);

                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x00000060u)));
            }
        }
        // Restores registers 17 to 21 and the return address, then frees the 0x70-byte frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x00000050u)));

        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x00000040u)));

        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x00000030u)));

        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x00000020u)));

        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x00000010u)));

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + (0x00000070));


        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    #endregion

    #region FUNCTION sub_00436798
    public static unsafe void sub_00436798(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x436798u, ctx, ram))
            return;

        // Keeps register 31 on the stack across the call to sub_004282F0.
        ctx->SetS32(29, ctx->GetS32(29) + (-0x10));

        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Copies the doubleword at offset 0x70 of the record in register 4 into offset 0x50 of the
        // item in register 5.
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + (0x00000070u)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + (0x00000050u), ctx->GetU64(2));
        // Pushes the item onto the list whose head word is at record+0x9C, with the item's link at
        // offset 0x64. The old head is read before the head word is overwritten.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (0x0000009Cu)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (0x00000064u), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (0x0000009Cu), ctx->GetU32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (0x00000028u)));
        // The counter at record+0xA0 rises by one when the item's word at 0x28 is nonzero and by
        // one more when its byte at 0x5F is nonzero, so one call adds 0, 1 or 2. For example, a
        // word of 5 at 0x28 and a byte of 0 at 0x5F adds 1.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + (0x0000005Fu)));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (0x000000A0u)));
            ctx->SetS32(2, ctx->GetS32(2) + (0x00000001));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (0x000000A0u), ctx->GetU32(2));
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + (0x0000005Fu)));
        }
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (0x000000A0u)));
            ctx->SetS32(2, ctx->GetS32(2) + (0x00000001));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (0x000000A0u), ctx->GetU32(2));
        }
        // Registers 4 and 5 still hold the record and the item, so sub_004282F0 receives the same
        // two arguments.
        ctx->SetU64(31, 0x4367ECu);

        sub_004282F0(ctx, ram);

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + (0x00000010));


        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    #endregion

    #region FUNCTION sub_004367F8
    public static unsafe void sub_004367F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4367F8u, ctx, ram))
            return;

        // Copies register 4 into register 2 and falls into sub_00436800, which runs its own
        // CheckEntry at 0x436800; register 2 is overwritten inside that function's first loop.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));

        // fall through to sub_00436800

        sub_00436800(ctx, ram);
    }

    #endregion

    #region FUNCTION sub_00436800
    public static unsafe void sub_00436800(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x436800u, ctx, ram))
            return;

        // Does the same queueing as sub_00436658 with a smaller frame. Registers 16 to 18 and the
        // return address are saved, register 16 keeps the record pointer from register 4, and
        // registers 17 and 18 both hold 0x004A0000 for reaching the tail and head words.
        ctx->SetS32(29, ctx->GetS32(29) + (-0x40));

        ctx->SetS32(3, 0x00590000);

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (0x00000030u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (0x00000020u), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (0x00000010u), ctx->GetVec(18));
        ctx->SetS32(17, 0x004A0000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(18, 0x004A0000);
        ctx->SetS32(4, 0x00010000);
        bool interruptPending;
        // The free-list head is reread on every pass of the bit-clearing loop, so the value used
        // is the one read on the pass that saw the bit clear.
        do
        {
            ref uint _cop0_12 = ref ctx->Cop0[12];
            _cop0_12 = (uint)((uint)_cop0_12 & (0xFFFEFFFFu));
            ctx->SetS32(2, (int)ctx->Cop0[12]);
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(4)));
            interruptPending = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (0x00006E08u)));
        } while (interruptPending);
        // As in sub_00436658, register 4 is set to 0x00596E08 as sub_003DA970's argument for the
        // empty case.
        ctx->SetS32(4, ctx->GetS32(3) + (0x00006E08));
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (0x00006E08u), ctx->GetU32(2));
        }
        else
        {
            ctx->SetU64(31, 0x43685Cu);

            sub_003DA970(ctx, ram);

            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (0x00003F44u)));
        // The node gets only type 4 at offset 4 and a zero next link; no payload fields are
        // written.
        ctx->SetS32(2, (0x00000004));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (0x00000004u), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
        // Appends to the pending list exactly as sub_00436658 does, calling sub_00427E40 with the
        // record and 0 when the list was empty.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (0x00003F48u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (0x00003F48u), ctx->GetU32(5));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (0x00003F44u), ctx->GetU32(5));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (0x00003F48u), ctx->GetU32(5));
            ctx->SetU64(31, 0x43689Cu);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));

            sub_00427E40(ctx, ram);
        }
        ref uint _cop0_12_set = ref ctx->Cop0[12];
        _cop0_12_set = (uint)((uint)_cop0_12_set | (0x00010000u));
        // The follow-up step on record+0x50 and record+0x54 matches sub_00436658's, except that
        // register 16's save slot is at offset 0x30 here.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (0x00000050u)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x00000030u)));
        }
        else
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (0x00000054u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (0x00000050u), ctx->GetU32(0));
            ctx->SetU64(31, 0x4368BCu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

            sub_003E2080(ctx, ram);

            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x4368C8u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

            sub_003E2090(ctx, ram);

            ctx->SetU64(16, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
            bool isBelow = ctx->GetU64(16) != ctx->GetU64(0);

            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x00000030u)));
            if (isBelow)
            {
                ctx->SetU64(31, 0x4368DCu);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                sub_003E1F98(ctx, ram);

                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x00000030u)));
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x00000020u)));

        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (0x00000010u)));

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + (0x00000040));


        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    #endregion

}
