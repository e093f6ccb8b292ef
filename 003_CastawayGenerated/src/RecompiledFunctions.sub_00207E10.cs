/*
 * Detaches nodes from linked lists held in tables of the object whose guest address arrives in r4,
 * working on guest registers in CpuContext and on guest RAM. It saves r16–r22 and r31 in a
 * 128-byte stack frame, then reads a word at 0x00510000 + 20968. If that word equals 1 it goes
 * straight to the clearing passes. Otherwise it first calls sub_002087A0 for the values 0–3 and
 * resets the block reached through offset 324. Both paths then drain two list slots at offset 316,
 * zero the array at offset 328, and drain four slots at offset 308, passing each node to
 * sub_003C0480, before restoring registers and returning through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The argument comes in r4 as a guest address and is copied into r19 for the whole body; the
    /// fields at offsets 308, 316, 324 and 328 from it drive every pass below.
    /// </summary>
    public static unsafe void sub_00207E10(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before the stack pointer moves,
        // so the epilogue's restores and OnReturn are skipped as well.
        if (RuntimeDispatcher.CheckEntry(0x00207E10u, ctx, ram)) return;
        // Reserves a 128-byte frame on the guest stack in r29; the +128 at the end must match
        // this, and the save slots use offsets 0 to 112 inside it.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -128));
        // r2 holds the upper part of a guest address; the load below adds 20968 to it.
        ctx->SetS32(2, unchecked((int)((uint)0x00510000)));
        // All 128 bits of r16–r22 are saved because the body reuses them as loop state, and the
        // epilogue restores each from the same offset; r31 alone is saved as 64 bits at offset 0.
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 64ul), ctx->GetVec(19));
        // r3 = 1 is the value the loaded word is compared with below.
        ctx->SetS32(3, 1);
        // Adding r0, the MIPS zero register, is a plain move: r19 keeps the object address, since
        // r4 is reused for arguments and counters.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 112ul), ctx->GetVec(16));
        // Loads the mode word into r4; only whether it equals 1 matters here.
        ctx->SetS32(4, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 20968ul)))));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 96ul), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 80ul), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 48ul), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 32ul), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 16ul), ctx->GetVec(22));
        // b34 is true when the word is not 1, which selects the else path with its extra resets.
        // Example: a word of 0 or 2 takes the else path, while 1 goes straight to the clearing
        // passes.
        bool b34 = !(ctx->GetU64(4) == ctx->GetU64(3));
        // The return address is stored before any call overwrites r31, and it is reloaded from
        // this slot just before OnReturn.
        Ps2Memory.Write64(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 0ul), ctx->GetU64(31));
        if (!b34)
        {
            // r4 becomes the slot index i, starting at 0. r22 gets 0x00490000 as the base for the
            // count word read after the first pass.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(22, unchecked((int)((uint)0x00490000)));
            // First pass: for each slot i of the pointer table at offset 316, every node in that
            // slot's list is unlinked and handed off, then the slot itself is zeroed.
            while (true)
            {
                // r21 keeps the byte offset i*4 and r20 the next index, because r2 and r4 change
                // inside the node loop and across the calls.
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(4) << (int)(2))));
                // The table base is read from guest memory here, and read again after the node
                // loop before the slot is cleared.
                ctx->SetS32(3, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 316ul)))));
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(20, unchecked((int)(ctx->GetU64(4) + 1L)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                // r18 is the head node of slot i; zero means an empty list, and the inner loop
                // then exits at once.
                ctx->SetS32(18, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 0ul)))));
                // Node loop: r17 is the current node and r18 its successor. A node's word at +0
                // links to the next node, and its word at +4 points to an attached record.
                while (true)
                {
                    bool b13 = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                    if (b13) break;
                    bool b14 = ctx->GetU64(17) == ctx->GetU64(0);
                    // The successor is fetched before the node's +0 word is zeroed and before the
                    // node goes to sub_003C0480, so the walk can go on from r18. r18 is
                    // callee-saved under the MIPS convention, which keeps it across the calls
                    // below.
                    ctx->SetS32(18, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(18) + 0ul)))));
                    if (!b14)
                    {
                        // r16 is the attached record at node+4; when it is zero, only the node's
                        // +4 field is cleared.
                        ctx->SetS32(16, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 4ul)))));
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 4ul), ctx->GetU32(0));
                        }
                        else
                        {
                            // A non-zero word at record+8 adds an extra call pair. sub_003BD250 is
                            // called, and its r2 result goes in r4 with record+4 in r5 for
                            // sub_003BFF60.
                            ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 8ul)))));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                // Before each call, r31 is loaded with the guest address that
                                // follows the call, as a MIPS jump-and-link would leave it.
                                ctx->SetU64(31, 0x207EA0ul);
                                sub_003BD250(ctx, ram);
                                ctx->SetS32(5, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 4ul)))));
                                ctx->SetU64(31, 0x207EACul);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_003BFF60(ctx, ram);
                            }
                            // Whether or not record+8 was set, sub_003BD250 is called again. Its
                            // r2 result goes with the record address itself in r5 to sub_003BFF60.
                            ctx->SetU64(31, 0x207EB8ul);
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x207EC4ul);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003BFF60(ctx, ram);
                            // The node's +4 field is cleared only after the record has been handed
                            // to sub_003BFF60, so every node leaves with no attached record.
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 4ul), ctx->GetU32(0));
                        }
                        // The node becomes the argument to sub_003C0480, and its +0 link is zeroed
                        // before that call, so the node is already out of the list.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x207ED4ul);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 0ul), ctx->GetU32(0));
                        sub_003C0480(ctx, ram);
                    }
                }
                // After a slot's list is drained, the table base is reread and the word at base +
                // i*4 is zeroed, so the head no longer points at the nodes just handed off.
                ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 316ul)))));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // r3 is 1 while the next index is below 2. Trace: after slot 0, r4 = 1 and the
                // loop goes on; after slot 1, r4 = 2 and it breaks.
                ctx->SetU64(3, (ulong)((ctx->GetS64(4) < 2L) ? 1 : 0));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(21) + ctx->GetS32(2))));
                bool b36 = !(ctx->GetU64(3) == ctx->GetU64(0));
                // The zero is stored before the break test, so the last slot is cleared too.
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 0ul), ctx->GetU32(0));
                if (!b36) break;
            }
            // Second pass: the word at 0x00490000 + 10168 gives how many words of the array at
            // offset 328 to zero; a count of 0 skips the pass.
            ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(22) + 10168ul)))));
            bool b38 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b38)
            {
                // r2 holds the array base at the top of each iteration. It is reread there because
                // r2 also carries the count and the compare result.
                ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 328ul)))));
                while (true)
                {
                    // Each iteration zeroes entry i, then compares i+1 with a freshly read count
                    // using an unsigned compare. Example: a count of 3 zeroes base+0, base+4 and
                    // base+8, and breaks when r4 reaches 3.
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(4) << (int)(2))));
                    ctx->SetS32(4, unchecked((int)(ctx->GetU64(4) + 1L)));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 0ul), ctx->GetU32(0));
                    ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(22) + 10168ul)))));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 328ul)))));
                }
            }
            // Third pass: the same node draining as the first pass, applied to the table at offset
            // 308.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            while (true)
            {
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(4) << (int)(2))));
                ctx->SetS32(3, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 308ul)))));
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(20, unchecked((int)(ctx->GetU64(4) + 1L)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                // Head node of slot i of the offset-308 table; the steps below follow the first
                // pass: read the successor, settle the record at +4, zero the link at +0, then
                // call sub_003C0480.
                ctx->SetS32(18, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 0ul)))));
                while (true)
                {
                    bool b23 = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                    if (b23) break;
                    bool b24 = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(18, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(18) + 0ul)))));
                    if (!b24)
                    {
                        ctx->SetS32(16, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 4ul)))));
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 4ul), ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 8ul)))));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(31, 0x207F80ul);
                                sub_003BD250(ctx, ram);
                                ctx->SetS32(5, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 4ul)))));
                                ctx->SetU64(31, 0x207F8Cul);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_003BFF60(ctx, ram);
                            }
                            ctx->SetU64(31, 0x207F98ul);
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x207FA4ul);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003BFF60(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 4ul), ctx->GetU32(0));
                        }
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x207FB4ul);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 0ul), ctx->GetU32(0));
                        sub_003C0480(ctx, ram);
                    }
                }
                ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 308ul)))));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // The bound is 4 here, so slots 0, 1, 2 and 3 are drained, and each is zeroed
                // before the break test.
                ctx->SetU64(3, (ulong)((ctx->GetS64(4) < 4L) ? 1 : 0));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(21) + ctx->GetS32(2))));
                bool b26 = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 0ul), ctx->GetU32(0));
                if (!b26) break;
            }
        }
        else
        {
            // Else path, taken when the mode word is not 1. sub_002087A0 is called four times with
            // the object in r4 and r5 set to 0, 1, 2 and 3, in that order.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x207FE8ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002087A0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x207FF4ul);
            ctx->SetS32(5, 1);
            sub_002087A0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x208000ul);
            ctx->SetS32(5, 2);
            sub_002087A0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x20800Cul);
            ctx->SetS32(5, 3);
            sub_002087A0(ctx, ram);
            // r16 takes the object's pointer at offset 324. Under the MIPS convention r16 is
            // callee-saved, which is why the pointer is held there across the calls that follow.
            ctx->SetS32(16, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 324ul)))));
            ctx->SetU64(31, 0x208018ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The block's +0 word is read only after sub_00252400 returns, so any change that call
            // makes is what gets tested.
            sub_00252400(ctx, ram);
            ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 0ul)))));
            // When the +0 word is zero, only the +28 field is cleared.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 28ul), ctx->GetU32(0));
            }
            else
            {
                // Otherwise sub_003BF780 runs, and its r2 result goes in r4 with a fresh read of
                // +0 in r5 for sub_003BFF60. Both +0 and +28 are then zeroed.
                ctx->SetU64(31, 0x20802Cul);
                sub_003BF780(ctx, ram);
                ctx->SetS32(5, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 0ul)))));
                ctx->SetU64(31, 0x208038ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 0ul), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 28ul), ctx->GetU32(0));
            }
            // Fields +20 and +24 of the block are cleared on both branches. Then sub_00252D50 is
            // called with the object address in r4.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 20ul), ctx->GetU32(0));
            // r22 is set on this path as well because the count pass below reads r22 + 10168.
            ctx->SetS32(22, unchecked((int)((uint)0x00490000)));
            ctx->SetU64(31, 0x208054ul);
            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 24ul), ctx->GetU32(0));
            sub_00252D50(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // From here the else path repeats the three passes of the first path: drain two slots
            // at offset 316, zero the offset-328 array by the count word, and drain four slots at
            // offset 308.
            while (true)
            {
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(4) << (int)(2))));
                ctx->SetS32(3, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 316ul)))));
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(20, unchecked((int)(ctx->GetU64(4) + 1L)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                ctx->SetS32(18, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 0ul)))));
                while (true)
                {
                    bool b3 = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                    if (b3) break;
                    bool b4 = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(18, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(18) + 0ul)))));
                    if (!b4)
                    {
                        ctx->SetS32(16, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 4ul)))));
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 4ul), ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 8ul)))));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(31, 0x2080A8ul);
                                sub_003BD250(ctx, ram);
                                ctx->SetS32(5, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 4ul)))));
                                ctx->SetU64(31, 0x2080B4ul);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_003BFF60(ctx, ram);
                            }
                            ctx->SetU64(31, 0x2080C0ul);
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x2080CCul);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003BFF60(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 4ul), ctx->GetU32(0));
                        }
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x2080DCul);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 0ul), ctx->GetU32(0));
                        sub_003C0480(ctx, ram);
                    }
                }
                ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 316ul)))));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // Same bound as the first path: only slots 0 and 1 of the offset-316 table.
                ctx->SetU64(3, (ulong)((ctx->GetS64(4) < 2L) ? 1 : 0));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(21) + ctx->GetS32(2))));
                bool b6 = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 0ul), ctx->GetU32(0));
                if (!b6) break;
            }
            // A count of 0 again skips zeroing the offset-328 array entirely.
            ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(22) + 10168ul)))));
            bool b8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b8)
            {
                ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 328ul)))));
                while (true)
                {
                    ctx->SetS32(3, unchecked((int)(ctx->GetU32(4) << (int)(2))));
                    ctx->SetS32(4, unchecked((int)(ctx->GetU64(4) + 1L)));
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 0ul), ctx->GetU32(0));
                    ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(22) + 10168ul)))));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 328ul)))));
                }
            }
            // Last pass of this path, covering four slots at offset 308.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            while (true)
            {
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(4) << (int)(2))));
                ctx->SetS32(3, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 308ul)))));
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(20, unchecked((int)(ctx->GetU64(4) + 1L)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                ctx->SetS32(18, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 0ul)))));
                while (true)
                {
                    bool b18 = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                    if (b18) break;
                    bool b19 = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(18, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(18) + 0ul)))));
                    if (!b19)
                    {
                        ctx->SetS32(16, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 4ul)))));
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 4ul), ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 8ul)))));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(31, 0x208188ul);
                                sub_003BD250(ctx, ram);
                                ctx->SetS32(5, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 4ul)))));
                                ctx->SetU64(31, 0x208194ul);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                sub_003BFF60(ctx, ram);
                            }
                            ctx->SetU64(31, 0x2081A0ul);
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x2081ACul);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003BFF60(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 4ul), ctx->GetU32(0));
                        }
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x2081BCul);
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 0ul), ctx->GetU32(0));
                        sub_003C0480(ctx, ram);
                    }
                }
                ctx->SetS32(2, unchecked((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 308ul)))));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // Bound 4 covers slots 0–3, as in the first path.
                ctx->SetU64(3, (ulong)((ctx->GetS64(4) < 4L) ? 1 : 0));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(21) + ctx->GetS32(2))));
                bool b21 = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 0ul), ctx->GetU32(0));
                if (!b21) break;
            }
        }
        // Epilogue shared by both paths: each saved register is reloaded from the offset it was
        // stored at, so r16–r22 go back to the caller unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 112ul)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 96ul)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 80ul)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 64ul)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 48ul)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 32ul)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 16ul)));
        // r31 is reloaded from the frame, because every call above overwrote it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 0ul)));
        // Pops the 128-byte frame, undoing the subtraction at entry.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 128)));
        // Control returns through the dispatcher with the restored r31 as the guest return
        // address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
