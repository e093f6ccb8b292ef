/*
 * Five routines work on guest memory through a CpuContext and a raw RAM pointer; each takes
 * arguments in registers 4 to 7, returns in register 2, and keeps a frame below register 29 that
 * holds the callee registers it uses plus register 31. sub_00397648 walks a singly linked list
 * whose next link sits at offset 4, testing nodes through sub_00397550, and writes the first match
 * to an output slot after passing it to sub_00399D88. sub_003978A0 builds on sub_00397648 and
 * keeps the match only when the word at its offset 8 is 4 or 5. sub_00397760 unlinks one node by
 * key, and sub_003976E8 drains a list through sub_00397E80. sub_00397840 and sub_003978A0 end by
 * calling sub_00399D98 on a held word and, if that returned zero, sub_00399DA8.
 */
#pragma warning disable
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Function: sub_00397648 at 0x00397648</summary>
    public static void sub_00397648(CpuContext *ctx, byte *ram)
    {
        // CheckEntry can take over this entry, and when it returns true the whole body is skipped;
        // every function here begins the same way.
        if (RuntimeDispatcher.CheckEntry(0x00397648u, ctx, ram)) return;
        // Opens a 96-byte frame: registers 16, 17 and 18 are spilled as 128-bit values at offsets
        // 80, 64 and 48 and register 31 at 32, all restored before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // Register 16 keeps the output slot from register 4 and register 17 the pointer from
        // register 6, because both must survive the calls in the loop; adding register 0 acts as a
        // plain copy throughout.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // The word at the address in register 5 is the list head; it is kept at frame offset 0 as
        // the cursor, and an empty list skips straight to storing 0 into the output slot.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        bool bc0 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(2));
        if(!bc0)
        {
            // Register 18 holds the constant 1 across the call so the result of sub_00397550 can
            // be compared with it.
            ctx->SetS32(18, 1);
            bool bc1;
            do
            {
                // Each pass reloads the cursor node and builds two arguments: register 4 is 8 plus
                // the word at offset 4 of the object the node's first word points to, and register
                // 5 is 8 plus the word register 17 points to.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
                ctx->SetS32(5, ctx->GetS32(5) + 8);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
                // Register 31 is set to the address following the call, which the callee's
                // OnReturn uses; every call in this document is preceded this way.
                ctx->SetU64(31, 0x00397694u);
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                sub_00397550(ctx, ram);
                // Only a result of exactly 1 counts as a match; any other value continues with the
                // next node.
                bool bc2 = ctx->GetU64(2) != ctx->GetU64(18);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
                if(!bc2)
                {
                    // On a match the node's first word is written to the output slot; if it is
                    // zero the function returns at once without calling sub_00399D88, otherwise
                    // sub_00399D88 receives it in register 4.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
                    bool bc3 = ctx->GetU64(4) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(4));
                    if(bc3)
                    {
                        goto block_0;
                    }
                    ctx->SetU64(31, 0x003976B0u);
                    sub_00399D88(ctx, ram);
                    // branch_3 is constant 1, so control always jumps past the final zero store,
                    // returning the output slot address in register 2.
                    int branch_3 = 1;
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    if (branch_3 != 0)
                    {
                        goto block_1;
                    }
                }
                // Advance through the link at offset 4; the loop ends when it is zero, so a
                // two-node list with no match calls sub_00397550 twice and then leaves 0 in the
                // output slot.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
                bc1 = ctx->GetU64(3) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(3));
            } while (bc1);
        }
        // Reached only when no node matched; register 2 returns the output slot address on every
        // path.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(0));
        block_0:;
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        block_1:;
        // Restores the saved registers from the frame and releases the 96 bytes before returning
        // through register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function: sub_003976E8 at 0x003976E8</summary>
    public static void sub_003976E8(CpuContext *ctx, byte *ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003976E8u, ctx, ram)) return;
        // Register 16 keeps the list head address and register 17 the flag word from register 5,
        // both needed after the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
        // The loop runs while the head word is non-zero and reloads it after each call, so it ends
        // only once sub_00397E80 has left the head at zero.
        bool bc3 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if(bc3)
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            bool bc4;
            do
            {
                // The current head is also spilled to frame offset 0; sub_00397E80 receives the
                // head address in register 4 and 4 plus the head node's first word in register 5.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(2));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
                ctx->SetU64(31, 0x00397720u);
                ctx->SetS32(5, ctx->GetS32(5) + 4);
                sub_00397E80(ctx, ram);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
                bc4 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            } while (bc4);
        }
        // Bit 0 of the second argument decides the extra call: for example 3 calls sub_003AD7F8
        // and 2 does not. Register 2 is set to 5439488 either way and serves as the base on the
        // call path.
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        bool bc5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5439488);
        if(!bc5)
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // The unsigned offset wraps in 32 bits, so this reads the word 26344 bytes below
            // 5439488; it goes in register 4, with the head address in register 5 and 4 in
            // register 6.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
            ctx->SetU64(31, 0x0039774Cu);
            ctx->SetS32(6, 4);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function: sub_00397760 at 0x00397760</summary>
    public static void sub_00397760(CpuContext *ctx, byte *ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00397760u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // Register 17 holds the address of the list head; register 5, the key, is not overwritten
        // until a match is found, so it stays valid across loop passes.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // The head node's first word is read before the head is tested for zero and is compared
        // against the key.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(3));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u)));
        // Head match: the head's offset-4 link is kept in register 16, the node goes to
        // sub_003AD7F8 with the word below 5439488 and 8 in register 6, and the head slot is then
        // overwritten with that saved link.
        if(ctx->GetU64(2) == ctx->GetU64(5))
        {
            bool bc6 = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(2, 5439488);
            if(!bc6)
            {
                goto block_0;
            }
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003977A4u);
            ctx->SetS32(6, 8);
            sub_003AD7F8(ctx, ram);
            int branch_4 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(16));
            if (branch_4 != 0)
            {
                goto block_0;
            }
        }
        // Otherwise the list is scanned from the head, with frame offset 0 holding the current
        // node; a zero head returns without any call.
        bool bc7 = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        if(!bc7)
        {
            goto block_0;
        }
        // Registers 6 and 7 are loaded once: 1 is the match flag value and 5439488 the base for
        // the word read on a match.
        ctx->SetS32(6, 1);
        ctx->SetS32(7, 5439488);
        bool bc8;
        do
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
            // Register 4 becomes 1 only when the current node has a successor whose first word
            // equals the key, since the XOR is zero exactly on equality; with key 7 and successor
            // word 7 the XOR gives 0 and the flag stays 1.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
            bool bc9 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
            if(bc9)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(5));
                if(ctx->GetU64(2) != 0ul)
                {
                    ctx->SetU64(4, ctx->GetU64(0));
                }
            }
            // On a match the successor is unlinked by copying its offset-4 link into the current
            // node's link, then passed in register 5 to sub_003AD7F8 with 8 in register 6; only
            // the first match is removed before the function returns.
            if(ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
                bool bc10 = ctx->GetU64(5) != ctx->GetU64(0);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294940952u)));
                if(bc10)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294940952u)));
                }
                ctx->SetU64(31, 0x00397814u);
                ctx->SetS32(6, 8);
                sub_003AD7F8(ctx, ram);
                int branch_5 = 1;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
                if (branch_5 != 0)
                {
                    goto block_2;
                }
            }
            else
            {
                // No match at this successor, so the scan moves on through the current node's link
                // at offset 4.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
            bc8 = ctx->GetU64(2) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(2));
        } while (bc8);
        block_0:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        block_2:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function: sub_00397840 at 0x00397840</summary>
    public static void sub_00397840(CpuContext *ctx, byte *ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00397840u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Only register 5 is used as input; register 16 keeps that address, and register 4's
        // incoming value is overwritten by the word read from it.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
        bool bc11 = ctx->GetU64(4) != ctx->GetU64(0);
        // A copy of the word is kept at frame offset 0; if it is non-zero it first goes to
        // sub_00399D88.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(4));
        if(bc11)
        {
            ctx->SetU64(31, 0x00397864u);
            sub_00399D88(ctx, ram);
        }
        ctx->SetU64(31, 0x0039786Cu);
        // sub_00399EA8 receives the address of that frame slot rather than the word itself.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00399EA8(ctx, ram);
        // The word is read again from the original address after the call, and when it is zero
        // nothing more is called; otherwise sub_00399D98 runs, and only if it returns zero in
        // register 2 is sub_00399DA8 called with the word reloaded once more.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
        if(ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x00397880u);
            sub_00399D98(ctx, ram);
            if(ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                goto block_1;
            }
            ctx->SetU64(31, 0x00397890u);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
            sub_00399DA8(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        block_1:;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function: sub_003978A0 at 0x003978A0</summary>
    public static void sub_003978A0(CpuContext *ctx, byte *ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003978A0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Register 16 keeps the caller's output slot; sub_00397648 is handed frame offset 0 as its
        // output slot, with registers 5 and 6 passed through unchanged.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 0x003978B8u);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00397648(ctx, ram);
        // If sub_00397648 stored zero, register 4 is zero at block_3, so the function only writes
        // 0 to the output slot.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
        bool bc12 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 4);
        if(!bc12)
        {
            goto block_0;
        }
        // The found object's word at offset 8 selects the path: 4 and 5 go to block_1, and any
        // other value goes to block_3. For example, 6 fails both the test against 4 and the test
        // against 5 and jumps to block_3 with the object reloaded from the frame.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
        bool bc13 = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetS32(2, 5);
        if(bc13)
        {
            goto block_1;
        }
        bool bc14 = ctx->GetU64(4) != ctx->GetU64(2);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
        if(bc14)
        {
            goto block_3;
        }
        block_1:;
        // Accepted object: it is stored to the output slot and passed to sub_00399D88, then the
        // frame copy goes through sub_00399D98 and, if that returns zero, sub_00399DA8.
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003978E4u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(3));
        sub_00399D88(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
        bool bc15 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if(bc15)
        {
            goto block_2;
        }
        ctx->SetU64(31, 0x003978F8u);
        sub_00399D98(ctx, ram);
        bool bc16 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if(bc16)
        {
            goto block_2;
        }
        ctx->SetU64(31, 0x00397908u);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
        sub_00399DA8(ctx, ram);
        int branch_6 = 1;
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if (branch_6 != 0)
        {
            goto block_2;
        }
        block_0:;
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
        block_3:;
        // Rejected or absent object: the output slot gets 0, but a non-zero frame copy still goes
        // through sub_00399D98 and possibly sub_00399DA8.
        bool bc17 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(0));
        if(bc17)
        {
            goto block_4;
        }
        ctx->SetU64(31, 0x00397924u);
        sub_00399D98(ctx, ram);
        bool bc18 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if(bc18)
        {
            goto block_2;
        }
        ctx->SetU64(31, 0x00397934u);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
        sub_00399DA8(ctx, ram);
        block_4:;
        // Every path returns the output slot address in register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        block_2:;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
