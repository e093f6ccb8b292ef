/*
 * Keeps a fixed number of one-word entries in guest memory and hands them out first in, first out.
 * It works on the MIPS registers in CpuContext: r4 to r6 carry arguments, r2 the result, r29 the
 * stack and r31 the return address. sub_0043E8B0 must run first. It gets a buffer of count 12-byte
 * nodes, stores it at +0x60, threads every node into a free list headed at +0x5C, and creates
 * helper objects at +24 and +44. sub_0043EA10 moves a free node to the head of the used list at
 * +0x54 and stores its argument in it; sub_0043EB00 unlinks the tail of that list, writes its word
 * out and puts the node back on the free list. Each node holds the payload at +0, prev at +4 and
 * next at +8, and both transfer methods call sub_003E1ED0 and sub_003E1F98 on the two helper
 * objects in opposite roles.
 */
using System.Numerics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated {
public static partial class RecompiledFunctions {
    /// <summary>
    /// Takes the object in r4 and a node count in r5. It returns 1 in r2 once everything is set up,
    /// or 0 after undoing a partial setup.
    /// </summary>
    public static unsafe void sub_0043E8B0(CpuContext *ctx, byte *ram) {
        // When the dispatcher reports the entry as handled, the whole body is skipped and no stack
        // frame is built.
        if (RuntimeDispatcher.CheckEntry(4450480, ctx, ram)) { return; }
        // Reserves an 80-byte frame: r16 to r19 go in 16-byte slots at +0x10 to +0x40 and the
        // return address at +0, all restored in the epilogue.
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (-80))));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x40U), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x30U), ctx->GetVec(17));
        // r16 keeps the object and r17 the count across calls, because the callees may overwrite
        // the argument registers r4 and r5.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x20U), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x10U), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Before each call, r31 is loaded with the guest address just after that call, so the
        // callee's OnReturn has the right target.
        ctx->SetU64(31, 0x43E8D4UL);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        // Node size is 12 bytes, and r4 becomes the r2 result of sub_003BD250 for the next call.
        ctx->SetS32(5, 12);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        {
            // The signed 32x32 multiply sets LO and HI as the hardware would, and only the low
            // word goes to r5. For example, a count of 3 gives 36.
            long product__ = (long)(((long)((int)(ctx->GetU32(17)))) * ((long)((int)(ctx->GetU32(5)))));
            ctx->LO = (ulong)((int)(product__));
            ctx->HI = (ulong)((int)(product__ >> 32));
            ctx->SetU64(5, ctx->LO);
        }
        ctx->SetU64(31, 0x43E8ECUL);
        // sub_003BFB58 gets the sub_003BD250 result, count*12 and zero, and its r2 result is the
        // node buffer.
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL);
        sub_003BFB58(ctx, ram);
        ctx->SetS32(3, 1);
        ctx->SetS32(4, unchecked((int)((ctx->GetS32(16)) + (24))));
        // +0x48 is set to 1 before the helpers are created, and the rollback path reads it to
        // decide whether to pass the buffer back.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x48U), ctx->GetU32(3));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x43E908UL);
        // The buffer pointer is stored at +0x60 before it is tested, so the rollback can read it
        // from there.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x60U), ctx->GetU32(2));
        // The helper at +24 is created with both arguments equal to count, and r19 keeps its
        // result for the checks below.
        sub_003E1E38(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)((ctx->GetS32(16)) + (44))));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x43E91CUL);
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL);
        // The helper at +44 is created with count and 0, and r18 keeps its result.
        sub_003E1E38(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // Setup succeeds only when the buffer, r19 and r18 are all nonzero. The first zero one
        // found sends control to the rollback with r2 loaded from +0x48.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x60U)))));
        var initialized__ = false;
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x48U)))));
        } else if (ctx->GetU64(19) == ctx->GetU64(0)) {
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x48U)))));
        } else if (ctx->GetU64(18) == ctx->GetU64(0)) {
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x48U)))));
        } else {
            // The free list head at +0x5C starts at the first node of the buffer.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x5CU), ctx->GetU32(2));
            // A count of zero or less skips threading entirely, yet still stores the count and
            // returns 1.
            var cond__ = (ctx->GetS64(17) <= 0L);
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL);
            if (!cond__) {
                // Inside the loop, r4 is the node index, r5 its byte offset (index*12) and r6 the
                // last index.
                ctx->SetS32(6, unchecked((int)((ctx->GetS32(17)) + (-1))));
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL);
                while (true) {
                    // The buffer is read again from +0x60 on every pass instead of being kept in a
                    // register.
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x60U)))));
                    ctx->SetS32(3, unchecked((int)((ctx->GetS32(2)) + (ctx->GetS32(5)))));
                    // The payload and prev of each node are cleared. next is pointed at the node
                    // 12 bytes further on, then replaced by 0 when the index is the last one.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x4U), ctx->GetU32(0));
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x60U)))));
                    ctx->SetS32(2, unchecked((int)((ctx->GetS32(2)) + (ctx->GetS32(5)))));
                    ctx->SetS32(2, unchecked((int)((ctx->GetS32(2)) + (12))));
                    var cond__0 = !(ctx->GetU64(4) == ctx->GetU64(6));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x8U), ctx->GetU32(2));
                    if (!cond__0) {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x8U), ctx->GetU32(0));
                    }
                    // Node 0 keeps prev at 0, and every later node gets the node 12 bytes earlier.
                    // With count 3 at buffer B: B has prev 0 and next B+12, B+12 has prev B and
                    // next B+24, and B+24 has prev B+12 and next 0.
                    var cond__1 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(4, unchecked((int)((ctx->GetS32(4)) + (1))));
                    if (!cond__1) {
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x60U)))));
                        ctx->SetS32(2, unchecked((int)((ctx->GetS32(2)) + (ctx->GetS32(5)))));
                        ctx->SetS32(2, unchecked((int)((ctx->GetS32(2)) + (-12))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4U, ctx->GetU32(2));
                    }
                    // A signed compare of the incremented index with count ends the loop after
                    // count passes. The byte offset advances by 12 on every pass.
                    ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(17)) ? (1UL) : (0UL)) & 0xFFFFFFFFUL);
                    var cond__2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, unchecked((int)((ctx->GetS32(5)) + (12))));
                    if (!cond__2) break;
                }
            }
            // Only the count is recorded at +0x40. The used head +0x54, the tail cursor +0x58 and
            // the counters at +0x44, +0x4C and +0x50 are not written here.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x40U), ctx->GetU32(17));
            ctx->SetS32(2, 1);
            initialized__ = true;
        }
        if (!initialized__) {
            // r2 holds the +0x48 flag. When it is set, the sub_003BD250 result and the buffer from
            // +0x60 are passed to sub_003BFF60, and then both fields are zeroed.
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetU64(31, 0x43E9B8UL);
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x60U)))));
                ctx->SetU64(31, 0x43E9C4UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x60U), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x48U), ctx->GetU32(0));
            }
            // Each helper whose creation returned nonzero is passed to sub_003E1EA0, and one that
            // returned zero is skipped.
            if (!(ctx->GetU64(19) == ctx->GetU64(0))) {
                ctx->SetU64(31, 0x43E9DCUL);
                ctx->SetS32(4, unchecked((int)((ctx->GetS32(16)) + (24))));
                sub_003E1EA0(ctx, ram);
            }
            var cond__3 = ctx->GetU64(18) == ctx->GetU64(0);
            // The rollback returns 0. r2 is cleared again after the call because the callee may
            // leave a value in it.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL);
            if (!cond__3) {
                ctx->SetU64(31, 0x43E9ECUL);
                ctx->SetS32(4, unchecked((int)((ctx->GetS32(16)) + (44))));
                sub_003E1EA0(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL);
            }
        }
        // The epilogue restores the saved registers from their prologue slots, pops the frame and
        // returns through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x40U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x30U)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x20U)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x10U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (80))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Push: r4 is the object, r5 the word to add, and r6 chooses 0 or all-ones as the argument to
    /// sub_003E1ED0. It returns 1 when an entry was added, or 0 with both lists untouched.
    /// </summary>
    public static unsafe void sub_0043EA10(CpuContext *ctx, byte *ram) {
        if (RuntimeDispatcher.CheckEntry(4450832, ctx, ram)) { return; }
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (-48))));
        ctx->SetS32(2, unchecked((int)0xFFFF0000));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x10U), ctx->GetVec(17));
        // r2 becomes all-ones by loading the upper half and OR-ing in the lower half. It replaces
        // the 0 in r5 only when r6 is nonzero.
        ctx->SetU64(2, ctx->GetU64(2) | 0xFFFFUL);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x20U), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (ctx->GetU64(6) != 0UL) {
            ctx->SetU64(5, ctx->GetU64(2));
        }
        ctx->SetU64(31, 0x43EA40UL);
        // sub_003E1ED0 is called on the +24 helper before any list is touched, and a zero result
        // goes straight to returning 0.
        ctx->SetS32(4, unchecked((int)((ctx->GetS32(16)) + (24))));
        sub_003E1ED0(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            // The table address is the object's first word. Its entry at +0x10 is a signed 16-bit
            // offset added to the object to form r4, and +0x14 holds the call target; r5 is set to
            // all-ones for this call.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
            ctx->SetS32(5, unchecked((int)0xFFFF0000));
            ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFUL);
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x10U)))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x14U)))));
            ctx->SetU64(31, 0x43EA68UL);
            ctx->SetS32(4, unchecked((int)((ctx->GetS32(16)) + (ctx->GetS32(4)))));
            RuntimeDispatcher.CallIndirect((ctx->GetU32(2)), ctx, ram);
            // The node is taken from the free head. The next free node becomes the new head, and
            // its prev is cleared when it exists.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x5CU)))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x8U)))));
            var cond__ = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x5CU), ctx->GetU32(2));
            if (!cond__) {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x4U), ctx->GetU32(0));
            }
            // The taken node gets the payload from r17 and is linked in front of the used head at
            // +0x54, whose prev is pointed back at it. The tail cursor +0x58 is left alone: adding
            // at the head does not move an existing tail, and an empty list leaves the cursor at 0
            // for the pop path to walk.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x8U), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x4U), ctx->GetU32(0));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x54U)))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x8U), ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x54U)))));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x4U), ctx->GetU32(3));
            }
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x54U), ctx->GetU32(3));
            // +0x4C counts every push and +0x44 holds the current count. +0x50 keeps the largest
            // +0x44 seen, by unsigned compare: if +0x44 and +0x50 are both 2, they both become 3,
            // but a +0x50 of 5 stays 5.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x4CU)))));
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x44U)))));
            ctx->SetS32(2, unchecked((int)((ctx->GetS32(2)) + (1))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x50U)))));
            ctx->SetS32(4, unchecked((int)((ctx->GetS32(4)) + (1))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x4CU), ctx->GetU32(2));
            ctx->SetU64(3, ((ctx->GetU64(3) < ctx->GetU64(4)) ? (1UL) : (0UL)) & 0xFFFFFFFFUL);
            var cond__0 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x44U), ctx->GetU32(4));
            if (!cond__0) {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x50U), ctx->GetU32(4));
            }
            // The second indirect call uses the table entry at +0x18 and +0x1C the same way, after
            // the lists are updated.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x18U)))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x1CU)))));
            ctx->SetU64(31, 0x43EADCUL);
            ctx->SetS32(4, unchecked((int)((ctx->GetS32(16)) + (ctx->GetS32(4)))));
            RuntimeDispatcher.CallIndirect((ctx->GetU32(2)), ctx, ram);
            ctx->SetU64(31, 0x43EAE4UL);
            // sub_003E1F98 is called on the +44 helper, the one that pop passes to sub_003E1ED0.
            ctx->SetS32(4, unchecked((int)((ctx->GetS32(16)) + (44))));
            sub_003E1F98(ctx, ram);
            ctx->SetS32(2, 1);
        } else {
            // Returns 0 without touching the lists or the counters.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x20U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x10U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (48))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Pop: r4 is the object, r5 an output address that may be 0, and r6 chooses the sub_003E1ED0
    /// argument as in push. It returns 1 once sub_003E1ED0 on the +44 helper succeeds, or 0
    /// otherwise.
    /// </summary>
    public static unsafe void sub_0043EB00(CpuContext *ctx, byte *ram) {
        if (RuntimeDispatcher.CheckEntry(4451072, ctx, ram)) { return; }
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (-64))));
        ctx->SetS32(2, unchecked((int)0xFFFF0000));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x20U), ctx->GetVec(17));
        ctx->SetU64(2, ctx->GetU64(2) | 0xFFFFUL);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x30U), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x10U), ctx->GetVec(18));
        if (ctx->GetU64(6) != 0UL) {
            ctx->SetU64(5, ctx->GetU64(2));
        }
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x43EB34UL);
        ctx->SetS32(4, unchecked((int)((ctx->GetS32(16)) + (44))));
        // The mirror of push: sub_003E1ED0 is called on the +44 helper here, and sub_003E1F98 on
        // the +24 helper at the end.
        sub_003E1ED0(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
            ctx->SetS32(5, unchecked((int)0xFFFF0000));
            ctx->SetU64(5, ctx->GetU64(5) | 0xFFFFUL);
            // r18 keeps object+24 for the closing sub_003E1F98 call.
            ctx->SetS32(18, unchecked((int)((ctx->GetS32(16)) + (24))));
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x10U)))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x14U)))));
            ctx->SetU64(31, 0x43EB60UL);
            ctx->SetS32(4, unchecked((int)((ctx->GetS32(16)) + (ctx->GetS32(4)))));
            RuntimeDispatcher.CallIndirect((ctx->GetU32(2)), ctx, ram);
            // With a zero output address, no node is removed. Only the two indirect calls and the
            // closing call run, and 1 is still returned.
            if (ctx->GetU64(17) == ctx->GetU64(0)) {
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
            } else {
                // +0x58 caches the tail of the used list. When it is zero, the tail is found by
                // following next links from the used head, and the result is cached.
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x58U)))));
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))));
                } else {
                    ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x54U)))));
                    // The walk stops on a null node or on a node whose next is 0, leaving r5 at
                    // the last node visited.
                    while (true) {
                        if (ctx->GetU64(5) == ctx->GetU64(0)) {
                            break;
                        }
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0x8U)))));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0x8U)))));
                    }
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x58U), ctx->GetU32(5));
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x58U)))));
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))));
                }
                // The payload word of the tail node is written to the output address.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x54U)))));
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x58U)))));
                // If the tail is also the used head, the head becomes the tail's next, which is 0
                // for a one-node list. Either way, r5 is the node to unlink.
                if (!(ctx->GetU64(3) == ctx->GetU64(2))) {
                    ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x58U)))));
                } else {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x54U), ctx->GetU32(0));
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x8U)))));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x54U), ctx->GetU32(2));
                    }
                    ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x58U)))));
                }
                // To unlink, prev->next takes the node's next and next->prev takes the node's
                // prev. With no prev, only next->prev is cleared.
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0x4U)))));
                var cond__0 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0x8U)))));
                if (!cond__0) {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x8U), ctx->GetU32(2));
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x58U)))));
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x8U)))));
                    if (ctx->GetU64(3) == ctx->GetU64(0)) {
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x58U)))));
                    } else {
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0x4U)))));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x4U), ctx->GetU32(2));
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x58U)))));
                    }
                } else {
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x4U), ctx->GetU32(0));
                    }
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x58U)))));
                }
                // The cursor moves to the removed node's prev, which is the new tail. For a used
                // list A→B→C: C's word is output, B.next becomes 0, the cursor becomes B, and C
                // goes to the free list.
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x5CU)))));
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x4U)))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x58U), ctx->GetU32(2));
                // The old free head's prev is written only when there is an old free head.
                if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0x4U), ctx->GetU32(5));
                }
                // The removed node is pushed onto the free list with prev 0 and next set to the
                // old free head.
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x5CU)))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0x4U), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0x8U), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x5CU), ctx->GetU32(5));
                // Only the current count at +0x44 drops; +0x4C and +0x50 are unchanged.
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x44U)))));
                ctx->SetS32(2, unchecked((int)((ctx->GetS32(2)) + (-1))));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x44U), ctx->GetU32(2));
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
            }
            // r3 is reloaded from the object's first word on both paths, so this second indirect
            // call through +0x18 and +0x1C works whether or not a node was removed.
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 0x18U)))));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0x1CU)))));
            ctx->SetU64(31, 0x43EC3CUL);
            ctx->SetS32(4, unchecked((int)((ctx->GetS32(16)) + (ctx->GetS32(4)))));
            RuntimeDispatcher.CallIndirect((ctx->GetU32(2)), ctx, ram);
            ctx->SetU64(31, 0x43EC44UL);
            // sub_003E1F98 is called on the +24 helper, the one that push passes to sub_003E1ED0.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003E1F98(ctx, ram);
            ctx->SetS32(2, 1);
        } else {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)) & 0xFFFFFFFFUL);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x30U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x20U)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x10U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked((int)((ctx->GetS32(29)) + (64))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
}
