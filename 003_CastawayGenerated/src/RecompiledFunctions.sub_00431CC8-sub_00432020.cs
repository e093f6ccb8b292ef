/*
 * These routines work on an object passed in register 4, whose word at offset 88 points to a table
 * of callable entries. Most of their work sits between an opening call through the table's entry
 * at 16/20 and a closing call through its entry at 24/28. The work in between clears bits in the
 * word at offset 216, polls sub_003DC888 on the object's offset 1920, or maintains lists of
 * 16-byte nodes: one rooted at offset 208 and keyed by three words, and one at 212 whose counters
 * are decremented. Nodes come from a shared free list at offset 8 of a global base, which is
 * refilled eight nodes at a time. Registers live in CpuContext and memory in ram; each routine
 * keeps a stack frame through register 29 and returns through RuntimeDispatcher.OnReturn using
 * register 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Clears every bit that is set in register 5 from the word at offset 216 of the object in
    /// register 4, between the opening and closing calls. Example: a word of 0b1011 with mask
    /// 0b0010 becomes 0b1001.
    /// </summary>
    public static unsafe void sub_00431CC8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine returns at once, before any frame is built, so
        // nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x431CC8u, ctx, ram)) return;
        // Reserves a 64-byte frame: registers 16 and 17 go at 48 and 32, register 31 at 16, and
        // offset 0 keeps the object's offset-88 address across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Registers 16 and 17 are the ones this routine saves and restores, so they carry the
        // object and the mask across the indirect calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(6, ctx->GetS32(16) + 88);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // The halfword at table offset 16 is sign-extended and added to the object's offset-88
        // address to form the first argument, and the word at table offset 20 is the function that
        // is called.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u)));
        ctx->SetS32(5, -65536);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint target = ctx->GetU32(2);
        // Register 31 is set to the address just past the call site before each call, so the
        // callee's OnReturn has somewhere to continue.
        ctx->SetU64(31, 0x431D04UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // Field 216 is read only after the opening call has finished, so the whole
        // read-modify-write happens between the two calls.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 216u)));
        // Register 0 reads as zero, so this NOR yields the bitwise complement of the mask.
        ctx->SetU64(17, ~(ctx->GetU64(0) | ctx->GetU64(17)));
        // The offset-88 address is reloaded from the frame because the call may have changed
        // register 6.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 216u, ctx->GetU32(3));
        // The closing call uses entries 24/28 of the same table, found again through the word at
        // the object's offset 88.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 24u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28u)));
        uint target_1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x431D2CUL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_1, ctx, ram);
        // The saved registers and the stack pointer must be restored before OnReturn, which
        // continues at the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When register 5 is nonzero, this routine repeatedly runs sub_003DC888 on the object's offset
    /// 1920, each time between the opening and closing calls.
    /// </summary>
    public static unsafe void sub_00431D40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x431D40u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // When register 5 is zero, no calls are made, and only the frame is built and torn down.
        bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        if (!isZero)
        {
        // Register 18 holds the object's offset-88 address and register 19 its offset-1920
        // address; both are set once, outside the loop.
        ctx->SetS32(18, ctx->GetS32(17) + 88);
        ctx->SetS32(19, ctx->GetS32(17) + 1920);
        while (true)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(18));
        ctx->SetS32(5, -65536);
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint target_2 = ctx->GetU32(2);
        ctx->SetU64(31, 0x431DC8UL);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_2, ctx, ram);
        ctx->SetU64(31, 0x431DD0UL);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // Its result in register 2 is moved to register 16 before the closing call, which may
        // overwrite register 2. The loop is left only after that closing call, so every opening
        // call is paired with a closing one.
        sub_003DC888(ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
        uint target_3 = ctx->GetU32(2);
        ctx->SetU64(31, 0x431DECUL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_3, ctx, ram);
        // A zero result ends the loop. A nonzero result runs the opening and closing entries of
        // the member at offset 64 back to back, then tries again. Example: results 5, 2 and 0 give
        // three bracketed calls and two pairs of calls on offset 64.
        if (ctx->GetU64(16) == ctx->GetU64(0)) break;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u)));

        ctx->SetS32(6, ctx->GetS32(17) + 64);
        // The offset-64 address is kept at frame offset 16 so it can be reloaded after the first
        // call of the pair.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(6));
        ctx->SetS32(5, -65536);
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x431D90UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
        uint target_1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x431DA8UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_1, ctx, ram);
        }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Pushes a node holding registers 5, 6 and 7 onto the list at offset 208 of the object in
    /// register 4, between the opening and closing calls. The node is taken from the shared free
    /// list, which is refilled first if it is empty.
    /// </summary>
    public static unsafe void sub_00431E10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x431E10u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetS32(8, ctx->GetS32(17) + 88);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // Registers 20, 18 and 19 carry the three values across the calls; they end up at node
        // offsets 4, 8 and 12.
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(5, -65536);
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88u)));
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(8));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x431E60UL);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // Register 16 becomes the shared base (5832704 + 14544). Offset 8 there heads the free
        // node list, and offset 4 heads a chain of refill blocks.
        ctx->SetS32(3, 5832704);
        ctx->SetS32(16, ctx->GetS32(3) + 14544);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
        // A nonempty free list skips the refill; in either branch register 2 ends up holding the
        // free-list head.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
        }
        else
        {
        ctx->SetU64(31, 0x431E7CUL);
        // sub_003BD250's result is passed as the first argument to sub_003BFB58, with 132 and 0 as
        // the next two; the result in register 2 is the new block.
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x431E8CUL);
        ctx->SetS32(5, 132);
        sub_003BFB58(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 6);
        // The block's first word links it into the chain at base offset 4, and the block becomes
        // the head of that chain.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
        ctx->SetS32(3, ctx->GetS32(6) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(6));
        bool keepLinking;
        // Links the 16-byte nodes that start at block+4. Register 4 counts down from 6, and the
        // loop repeats while the decremented count is non-negative, so it runs 7 times. Each of
        // the first seven nodes then points 16 bytes ahead, leaving register 5 on the eighth node
        // at block+116.
        do
        {
        ctx->SetS32(5, ctx->GetS32(3) + 16);
        ctx->SetS32(4, ctx->GetS32(4) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
        keepLinking = ctx->GetS64(4) >= 0L;
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
        } while (keepLinking);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
        ctx->SetS32(2, ctx->GetS32(6) + 4);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // The eighth node takes the free-list head read back from offset 8, and block+4 becomes
        // the new head, so the fresh nodes sit in front of any existing ones.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u)));
        }
        // Pops the head node: its first word becomes the new free-list head.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(18));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 208u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(20));
        // Pushes the node at the front of the list at offset 208. No duplicate check is made, so
        // the same three values can appear in more than one node.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 208u, ctx->GetU32(4));
        // The offset-88 address is reloaded from the frame for the closing call.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
        uint target_1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x431F10UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_1, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Removes from the list at offset 208 the first node whose words at 4, 8 and 12 equal
    /// registers 5, 6 and 7, and returns it to the shared free list. If no node matches, the list
    /// is unchanged; both paths end with the closing call.
    /// </summary>
    public static unsafe void sub_00431F30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x431F30u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetS32(8, ctx->GetS32(16) + 88);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(5, -65536);
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u)));
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(8));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x431F7CUL);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetS32(3, 5832704);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 208u)));
        ctx->SetS32(3, ctx->GetS32(3) + 14544);
        // Register 5 tracks the previous node and starts at 0, so a match at the head is unlinked
        // by rewriting offset 208 instead of a predecessor.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        while (true)
        {
        // Reaching the end without a match only reloads the saved offset-88 address for the
        // closing call.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        break;
        }

        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
        // The three comparisons short-circuit: a later word is read only when the earlier ones
        // have matched.
        bool matches = ctx->GetU64(2) == ctx->GetU64(19);
        if (matches)
        {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
        matches = ctx->GetU64(2) == ctx->GetU64(18);
        }
        if (matches)
        {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u)));
        matches = ctx->GetU64(2) == ctx->GetU64(17);
        }
        if (!matches)
        {
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        continue;
        }

        // Unlinks the match by copying its next pointer into the previous node, or into offset 208
        // when it is the first node.
        bool isFirst = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        if (!isFirst)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        }
        else
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 208u, ctx->GetU32(2));
        }

        bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        if (!isNull)
        {
        // The removed node is pushed onto the free list at offset 8 of the base held in register
        // 3.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(4));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        }
        break;
        }

        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
        uint target_1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x432000UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_1, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Decrements the counter at offset 8 of each node on the list at offset 212 of the object in
    /// register 4, between the opening and closing calls. Counters that are zero or negative are
    /// left as they are.
    /// </summary>
    public static unsafe void sub_00432020(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x432020u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 212u)));
        // If the list is empty on entry, neither the opening nor the closing call is made.
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, ctx->GetS32(16) + 88);
        if (!isEmpty)
        {
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        ctx->SetS32(5, -65536);
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x43205CUL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // The head is read again after the opening call because that call may have changed it; if
        // the list is now empty, only the closing call runs.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 212u)));
        bool noEntries = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        if (!noEntries)
        {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
        do
        {
        // The test uses the value before it is decremented. A counter of 3 becomes 2, while 0 or
        // -1 stays the same because the store is skipped.
        bool expired = ctx->GetS64(2) <= 0L;
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        if (!expired)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(2));
        }
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        // The walk stops at a node whose first word is zero.
        if (ctx->GetU64(4) == ctx->GetU64(0)) break;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
        } while (true);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
        uint target_1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x4320A0UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target_1, ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
