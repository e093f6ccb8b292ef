/*
 * Seven routines that run PS2 MIPS code against a CpuContext register file and an emulated RAM
 * byte array, reaching memory only through Ps2Memory; all offsets below are in bytes. Each routine
 * starts with RuntimeDispatcher.CheckEntry and ends by passing register 31 to
 * RuntimeDispatcher.OnReturn. The routines that make calls carve a frame from register 29, save
 * registers 16, 17 and 31 in it, and restore them before returning. sub_00438750, sub_00438810 and
 * sub_004388C8 call two function pointers from a table whose address is the object's first word,
 * with other work between the two calls. sub_004387A8, sub_00438810 and sub_004388C8 share a scan
 * that finds the largest sum of node words across the list at object offset 48. sub_004386A8 links
 * a record at the head of a list kept at offset 64 of an owner.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Links the record in register 5 at the front of a doubly linked list owned by the record in
    /// register 4, after an optional callback and two sub_0042D318 passes on it. Registers 16 and
    /// 17 hold the record and the owner across those calls, so the caller's values are saved in the
    /// 48-byte frame first and restored before return.
    /// </summary>
    public static unsafe void sub_004386A8(CpuContext* ctx, byte* ram) // Address: 0x004386A8
    {
        // The number is this function's address in decimal; when CheckEntry returns true the body
        // is skipped and no frame is built.
        if (RuntimeDispatcher.CheckEntry(4425384, ctx, ram)) return;
        // Frame layout: register 16 at offset 32 and register 17 at offset 16 (128 bits each), and
        // register 31 at offset 0; the restore at the end reads the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // Adding register 0 is a plain copy, since the code treats register 0 as zero throughout;
        // register 16 now holds the record.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16u)));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // The record's word at offset 16 is an optional function pointer, and zero skips the call;
        // when present it gets register 4 set to the record's word at offset 20, with register 31
        // holding the address execution resumes at.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            var r1 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)(4425424));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20u)));
            RuntimeDispatcher.CallIndirect(r1, ctx, ram);
        }
        // Two sub_0042D318 calls get the owner in register 4, the record in register 5, and in
        // register 6 first the record's word at 24 and then its word at 28; registers 4 and 5 are
        // reloaded from 17 and 16 before each call rather than relied on afterwards.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24u)));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(4425440));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0042D318(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28u)));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)(4425456));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0042D318(ctx, ram);
        // Sets bit 0 of the record's first word; register 4 gets the record's word at offset 8 for
        // the comparison below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8u)));
        ctx->SetU64(2, ctx->GetU64(2) | 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));
        // The unsigned comparison keeps the owner's word at offset 80 at the largest value seen: a
        // stored 10 with a record value of 12 becomes 12, while a record value of 7 leaves 10.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80u)));
        ctx->SetU64(3, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1u : 0u);
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 80u), ctx->GetU32(4));
        }
        // Head insertion: the owner's word at 64 is the head, and each record's word at 36 points
        // to the next record and its word at 32 to the previous one; the old head becomes the new
        // record's next.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 64u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36u), ctx->GetU32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 64u)));
        ctx->SetS32(3, ctx->GetS32(17) + 64);
        // A non-empty list gets its old head's back link at offset 32 pointed at the record; an
        // empty list instead stores the record at owner offset 68 (register 3 plus 4).
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 32u), ctx->GetU32(16));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4u), ctx->GetU32(16));
        }
        // The new head has no predecessor, so its offset 32 is zeroed before the owner's head
        // pointer at offset 64 is replaced.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(16));
        // Restores registers 16, 17 and 31 from the frame and releases its 48 bytes before handing
        // the return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Runs three steps on the object in register 4: the handler at table entry 16/20, then
    /// sub_0042D6B8, then the handler at table entry 24/28. Register 16 keeps the object across the
    /// calls and is saved with register 31 in a 32-byte frame.
    /// </summary>
    public static unsafe void sub_00438750(CpuContext* ctx, byte* ram) // Address: 0x00438750
    {
        if (RuntimeDispatcher.CheckEntry(4425552, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // -65536 sign-extends to 0xFFFFFFFFFFFF0000, and OR with 65535 fills the low half, so
        // register 5 is all ones (-1) when the first handler is called.
        ctx->SetS32(5, -65536);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(5) | 65535);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Each table entry is a signed 16-bit adjustment followed by a function pointer, and the
        // handler receives the object address plus the adjustment in register 4: object 0x1000
        // with adjustment 8 passes 0x1008.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
        var r0 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(4425596));
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r0, ctx, ram);
        ctx->SetU64(31, (ulong)(4425604));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0042D6B8(ctx, ram);
        // The table pointer is read from the object again after the first two calls instead of
        // reusing register 3, and register 5 is not reset for this handler.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28u)));
        var r1 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(4425624));
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r1, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Leaf routine that scans the list whose first node is the word at offset 48 of the object in
    /// register 4, and returns in register 2 the largest signed sum of node words at offset 8
    /// between break nodes. Register 5 is the running sum and register 4 the best sum so far; both
    /// start at zero, so an empty list returns 0.
    /// </summary>
    public static unsafe void sub_004387A8(CpuContext* ctx, byte* ram) // Address: 0x004387A8
    {
        if (RuntimeDispatcher.CheckEntry(4425640, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 48u)));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
            while (true)
            {
            // A node whose offset 12 is nonzero and whose first word has bit 0 clear is a break:
            // it closes the current sum without adding its own offset 8. Nodes with offset 12
            // zero, or with bit 0 set, add their offset 8.
            bool accumulate = true;
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                // XOR and then AND with 1 give 1 exactly when bit 0 was clear, so wasZero means
                // bit 0 was set.
                ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                bool wasZero = ctx->GetU64(2) == ctx->GetU64(0);
                // The comparison is signed on sign-extended words; the best sum takes the running
                // sum only when the running sum is larger, and then the running sum resets to
                // zero.
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(5)) ? 1u : 0u);
                if (!wasZero)
                {
                    if (!(ctx->GetU64(2) == 0))
                    {
                        ctx->SetU64(4, ctx->GetU64(5));
                    }
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    accumulate = false;
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
                }
            }
            if (accumulate)
            {
                // This is a 32-bit add: an overflow wraps and is sign-extended into the register.
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
            }
            // The word at offset 28 links to the next node, and zero ends the scan. With nodes
            // (offset 12, bit 0, offset 8) = (0,-,5), (0,-,7), (1,clear,3), (1,set,4), the sums
            // run 5 and 12, the break keeps 12 and resets, then 4 is added, and the result is 12.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28u)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
            }
        }
        // The final running sum is compared as well, so a run after the last break can win; on a
        // tie the value in register 4 is returned.
        ctx->SetU64(3, (ctx->GetS64(4) < ctx->GetS64(5)) ? 1u : 0u);
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        if (ctx->GetU64(3) == 0)
        {
            ctx->SetU64(2, ctx->GetU64(4));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// The same scan as sub_004387A8 over object offset 48, placed between the object's table
    /// handlers at 16/20 and 24/28. Here register 16 holds the best sum and register 4 the running
    /// sum, and register 5 is -1 for the first handler.
    /// </summary>
    public static unsafe void sub_00438810(CpuContext* ctx, byte* ram) // Address: 0x00438810
    {
        if (RuntimeDispatcher.CheckEntry(4425744, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(5, -65536);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(5) | 65535);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // The best sum starts at zero in register 16, which is saved in the frame and restored at
        // exit, so the value is carried there across the second indirect call.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
        var r0 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(4425796));
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r0, ctx, ram);
        // The list head is read only after the first handler returns, so the scan sees the list as
        // that call leaves it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 48u)));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
            while (true)
            {
            bool accumulate = true;
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                bool wasZero = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(4)) ? 1u : 0u);
                if (!wasZero)
                {
                    if (!(ctx->GetU64(2) == 0))
                    {
                        ctx->SetU64(16, ctx->GetU64(4));
                    }
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    accumulate = false;
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
                }
            }
            if (accumulate)
            {
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28u)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
            }
        }
        // The table pointer is reloaded here, and the last running sum is folded into the best sum
        // before the second handler is set up.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
        ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(4)) ? 1u : 0u);
        if (!(ctx->GetU64(2) == 0))
        {
            ctx->SetU64(16, ctx->GetU64(4));
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28u)));
        var r1 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(4425904));
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r1, ctx, ram);
        // Register 2 receives the best sum only now, after the second handler, so whatever that
        // handler left in register 2 is discarded.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Combines sub_00438750's steps with sub_004387A8's scan: handler 16/20 with register 5 at -1,
    /// then sub_0042D6B8, then the largest run sum over object offset 48 stored at object offset
    /// 88, then handler 24/28. The scan runs after sub_0042D6B8, so it sees the list as that call
    /// leaves it.
    /// </summary>
    public static unsafe void sub_004388C8(CpuContext* ctx, byte* ram) // Address: 0x004388C8
    {
        if (RuntimeDispatcher.CheckEntry(4425928, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(5, -65536);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(5) | 65535);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
        var r0 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(4425972));
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r0, ctx, ram);
        ctx->SetU64(31, (ulong)(4425980));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0042D6B8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 48u)));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
            while (true)
            {
            bool accumulate = true;
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                bool wasZero = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(5)) ? 1u : 0u);
                if (!wasZero)
                {
                    if (!(ctx->GetU64(2) == 0))
                    {
                        ctx->SetU64(4, ctx->GetU64(5));
                    }
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    accumulate = false;
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8u)));
                }
            }
            if (accumulate)
            {
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28u)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12u)));
            }
        }
        // The last run is compared with the best earlier run, and the winner is written to object
        // offset 88, so it is already in place when the second handler runs.
        ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(5)) ? 1u : 0u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        if (!(ctx->GetU64(2) == 0))
        {
            ctx->SetU64(4, ctx->GetU64(5));
        }
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 88u), ctx->GetU32(4));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28u)));
        var r1 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)(4426092));
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r1, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Leaf routine that follows offset-28 links from the node at object offset 48 until it reaches
    /// a zero link, and writes no memory. Register 2 is zero on every return, since both the
    /// empty-list case and the loop exit require it.
    /// </summary>
    public static unsafe void sub_00438980(CpuContext* ctx, byte* ram) // Address: 0x00438980
    {
        if (RuntimeDispatcher.CheckEntry(4426112, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 48u)));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28u)));
            while (true)
            {
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28u)));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Leaf routine that fills five words of the structure whose address is in register 11,
    /// choosing the first three by whether register 7 is zero.
    /// </summary>
    public static unsafe void sub_004389B0(CpuContext* ctx, byte* ram) // Address: 0x004389B0
    {
        if (RuntimeDispatcher.CheckEntry(4426160, ctx, ram)) return;
        ctx->SetS32(3, 2);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(11) + 8u), ctx->GetU32(3));
        // When register 7 is nonzero, offsets 0, 4 and 8 become 4, 108 and 18, overwriting the 2
        // just stored at offset 8; when it is zero they become 2, 100 and the 2 already written.
        if (!(ctx->GetU64(7) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, 4);
            ctx->SetS32(3, 108);
            ctx->SetS32(4, 18);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(11)), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(11) + 4u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(11) + 8u), ctx->GetU32(4));
        }
        else
        {
            ctx->SetS32(2, 100);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(11)), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(11) + 4u), ctx->GetU32(2));
        }
        ctx->SetS32(2, 0);
        ctx->SetS32(3, 5);
        // Register 2 ends as 11808 >> 3 = 1476, which is stored at offset 12 and left in register
        // 2 on return; offset 16 gets 5.
        ctx->SetS32(2, ctx->GetS32(2) + 11808);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(11) + 16u), ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(11) + 12u), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
