/*
 * Compares the two topmost entries of a counted word array and replaces them with one node holding
 * a 0 or 1 result, leaving the count one smaller. Register 4 on entry, kept in register 19, points
 * to the count at offset 0 and the array pointer at offset 8. Each entry points to a header word
 * whose top seven bits give its kind; kind 19 entries are first swapped for a word at a fixed
 * address. A pair for which sub_003636D0 returns 7 is decided from bit 4 of both headers; other
 * pairs go through kind checks and a 42-entry address table to record, float, integer or identity
 * comparisons. The result node comes from a linked list of spare nodes or is built by sub_003AD6B8
 * and sub_003ACB48, then passes through indirect handlers with both operands before it is stored.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Expects register 4 to point at a record whose count is at least 2, because
        /// array[count-1] and array[count-2] are read before the count is tested.
        /// </summary>
        public static unsafe void sub_00375DF0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true for this entry address, the method returns before
            // building its frame, so nothing below runs and no register is saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x375df0U, ctx, ram)) return;
            // Opens a 128-byte frame: register 31 at offset 0, registers 21 down to 16 as 128-bit
            // values at 16 to 96, and float register 20 at 112. The epilogue reads them back from
            // the same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + (-128));
            // Register 5 holds kind 19 for the two kind tests below, and is still 19 when
            // sub_003636D0 is called.
            ctx->SetS32(5, 19);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(19));
            // Register 0 reads as zero, so this clears register 18, which carries the comparison
            // result until it is stored into the node.
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetFpuBits(20));
            // Trace with count 5 and array base B: register 2 becomes B+20 and register 17 reads
            // B+16 (index 4, the top). Register 3 becomes B+16 and register 16 reads B+12 (index
            // 3, the entry below it).
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8U));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(3, ctx->GetS32(3) + (-1));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292U));
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // Shifting the header right by 25 keeps its top seven bits, so a kind is a value from
            // 0 to 127.
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
            bool firstIsOther = ctx->GetU64(2) != ctx->GetU64(5);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292U));
            // A kind 19 top operand is replaced by the word at a fixed address before any
            // comparison uses it.
            if (!firstIsOther)
            {
                ctx->SetS32(2, 5439488);
                // The uint sum wraps modulo 2^32, so this reads 21524 bytes below 5439488.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945772U));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
            bool secondIsOther = ctx->GetU64(2) != ctx->GetU64(5);
            // Register 2 is set before the branch so that both outcomes leave it as the base for
            // the read on the next line.
            ctx->SetS32(2, 5439488);
            if (!secondIsOther)
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945772U));
            }
            // Register 31 is loaded with a return address before each call. This overwrites the
            // caller's value, which is why the prologue saved it.
            ctx->SetU64(31, 3628660UL);
            sub_003636D0(ctx, ram);
            ctx->SetS32(3, 7);
            // A return value of 7 selects the bit-4 path. Any other value falls through to the
            // kind checks at the generic path below.
            bool notSeven = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            if (!notSeven)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // Let a be bit 4 of the top header and b be bit 4 of the one below it. Register 18
                // becomes 1-a when b is 1, and 2-a when b is 0. For example, a=0 and b=0 give 2,
                // a=1 and b=0 give 1, and a=1 and b=1 give 0.
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                ctx->SetS32(3, ctx->GetS32(3) >> 4);
                ctx->SetU64(18, ctx->GetU64(2) ^ 1UL);
                ctx->SetU64(3, ctx->GetU64(3) & 1UL);
                ctx->SetS32(2, ctx->GetS32(18) + 1);
                if (ctx->GetU64(3) == 0UL)
                {
                    ctx->SetU64(18, ctx->GetU64(2));
                }
                // Only a=1 with b=1 yields 0; that pair skips this path and goes to the generic
                // comparison.
                bool nonPositive = ctx->GetS64(18) <= 0L;
                ctx->SetS32(7, 4849664);
                if (!nonPositive)
                {
                    // The XOR with 2 is zero only when register 18 was 2, so the result is 1 only
                    // when both bits were clear. If exactly one bit is set, the result is 0.
                    ctx->SetU64(2, ctx->GetU64(18) ^ 2UL);
                    // The head of the spare-node list is the word 2532 bytes below 4849664,
                    // reached by wrapped addition.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964764U));
                    bool noFreeNode = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(18, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
                    if (!noFreeNode)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(3, 4849664);
                        // A spare node's word at offset 12 links to the next spare node. After the
                        // head is advanced past it, offset 12 is reused for the result.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U));
                        // Register 5 points to a record with a limit at offset 0, a used count at
                        // offset 4 and a word array at offset 8. The taken node is appended to
                        // that array when room remains.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964U));
                        // Bit 2 is set in the node's header before the append is tried.
                        ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964764U, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        // The comparison is signed. It is true while the used count at offset 4 is
                        // below the limit at offset 0.
                        ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8U));
                        }
                        else
                        {
                            // When the record is full, ANDing with -5 clears only bit 2 of the
                            // header again, and the node is not appended.
                            ctx->SetS32(2, -5);
                            ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                            goto FreeListDone1;
                        }
                        // Append trace: with a used count of 3 and array A, the node goes to A+12
                        // and the count becomes 4.
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2));
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4U, ctx->GetU32(4));
                    FreeListDone1:
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12U, ctx->GetU32(18));
                        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                        goto NodeReady1;
                    }
                    // The list is empty, so a node is obtained from sub_003AD6B8 with register 4
                    // taken from a fixed address and register 5 set to 16. The node is then passed
                    // to sub_003ACB48 with 5.
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 3628840UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952U));
                    sub_003AD6B8(ctx, ram);
                    // sub_003AD6B8 returns the node in register 2. It is copied to register 16 and
                    // to register 17 before the next call.
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 5);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3628860UL);
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5242880);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12U, ctx->GetU32(18));
                    ctx->SetS32(3, ctx->GetS32(3) + (-32320));
                    // Offset 8 receives a fixed descriptor address, which is what the handler
                    // lookup below reads from offset 8 of the node.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(3));
                NodeReady1:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    // With fewer than two entries the method ends here. The result node is not
                    // stored, and the count is left unchanged.
                    ctx->SetU64(2, (ctx->GetS64(2) < 2L) ? 1UL : 0UL);
                    bool tooFew = ctx->GetU64(2) != ctx->GetU64(0);
                    // Register 21 is the bound of the two-pass loop below. Setting it before the
                    // branch serves both outcomes.
                    ctx->SetS32(21, 2);
                    if (tooFew)
                    {
                        goto Epilogue;
                    }
                    // The node's descriptor holds a signed 16-bit offset at offset 8 and a handler
                    // address at offset 12.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
                    ctx->SetS32(8, 5111808);
                    ctx->SetS32(16, 5111808);
                    ctx->SetS32(5, ctx->GetS32(8) + (-6328));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8U));
                    ctx->SetS32(6, ctx->GetS32(16) + (-6424));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U));
                    ctx->SetS32(7, 211);
                    // The handler receives the node address plus the descriptor's signed offset in
                    // register 4, with 211 in register 7.
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    // Registers 20 and 18 keep the base 5111808. Registers 5 and 6 are rebuilt
                    // from them on every loop pass, because the handler calls may change argument
                    // registers.
                    ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
                    uint handler = ctx->GetU32(3);
                    ctx->SetU64(31, 3628940UL);
                    ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                    RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                    ctx->SetS32(16, 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    bool moreElements;
                    do
                    {
                        ctx->SetS32(5, ctx->GetS32(20) + (-6328));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8U));
                        ctx->SetS32(6, ctx->GetS32(18) + (-6424));
                        // The index is count minus register 16. Register 16 is 1 and then 2, so
                        // the first pass handles the top entry and the second pass handles the
                        // entry below it, using the count as re-read after each call.
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                        ctx->SetS32(7, 220);
                        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
                        // Incrementing before the call makes the test below see 2 after the first
                        // pass and 3 after the second. The loop therefore runs exactly twice.
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        // For an operand, the word at offset 8 leads to a descriptor whose offset
                        // 16 holds a signed offset and whose offset 20 holds a handler. Register 7
                        // carries 220 instead of 211.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8U));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
                        uint elementHandler = ctx->GetU32(8);
                        ctx->SetU64(31, 3629008UL);
                        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(elementHandler, ctx, ram);
                        ctx->SetU64(2, (ctx->GetS64(21) < ctx->GetS64(16)) ? 1UL : 0UL);
                        moreElements = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    } while (moreElements);
                    // The array pointer is re-read after the handlers, and the count is already in
                    // register 2 from the last read in the loop.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8U));
                    goto StoreResult;
                }
                // Only the a=1, b=1 pair reaches this line. The top header is reloaded because
                // register 2 was reused inside the block.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            // Generic path: register 6 keeps the top header and register 4 its kind. The top
            // passes the test if it is kind 7 or kind 6 with bit 4 set.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, 7);
            ctx->SetS32(4, (int)(ctx->GetU32(2) >> 25));
            bool lhsNotSeven = ctx->GetU64(4) != ctx->GetU64(3);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            if (!lhsNotSeven)
            {
                ctx->SetS32(2, ctx->GetS32(6) >> 4);
                ctx->SetU64(5, ctx->GetU64(2) & 1UL);
            }
            // When the top passes, the entry below it gets the same test at the next check.
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            else
            {
                ctx->SetS32(2, 6);
                bool lhsNotSix = ctx->GetU64(4) != ctx->GetU64(2);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!lhsNotSix)
                {
                    ctx->SetS32(2, ctx->GetS32(6) >> 4);
                    ctx->SetU64(3, ctx->GetU64(2) & 1UL);
                }
                // When the top fails both tests, register 5 still receives the header below it,
                // because CompareKinds reads it there.
                bool lhsFlagClear = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                if (lhsFlagClear)
                {
                    goto CompareKinds;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            // Same kind 7 or 6 with bit-4 test, this time applied to the entry below the top. If
            // it passes, dispatch uses the top's kind already placed in register 2.
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, 7);
            ctx->SetS32(4, (int)(ctx->GetU32(2) >> 25));
            bool rhsNotSeven = ctx->GetU64(4) != ctx->GetU64(3);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            if (!rhsNotSeven)
            {
                ctx->SetS32(2, ctx->GetS32(5) >> 4);
                ctx->SetU64(7, ctx->GetU64(2) & 1UL);
            }
            bool rhsFlagSet = ctx->GetU64(7) != ctx->GetU64(0);
            ctx->SetS32(2, (int)(ctx->GetU32(6) >> 25));
            if (rhsFlagSet)
            {
                goto DispatchKind;
            }
            ctx->SetS32(2, 6);
            bool rhsNotSix = ctx->GetU64(4) != ctx->GetU64(2);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!rhsNotSix)
            {
                ctx->SetS32(2, ctx->GetS32(5) >> 4);
                ctx->SetU64(3, ctx->GetU64(2) & 1UL);
            }
            bool rhsSixFlagSet = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetS32(2, (int)(ctx->GetU32(6) >> 25));
            if (rhsSixFlagSet)
            {
                goto DispatchKind;
            }
        // Pairs that fail the tests are compared only by kind. Different kinds skip every
        // comparison, so register 18 goes to TakeFreeNode as it already was.
        CompareKinds:
            ctx->SetS32(3, (int)(ctx->GetU32(6) >> 25));
            ctx->SetS32(2, (int)(ctx->GetU32(5) >> 25));
            bool kindsDiffer = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(7, 4849664);
            if (kindsDiffer)
            {
                goto TakeFreeNode;
            }
            ctx->SetS32(2, (int)(ctx->GetU32(6) >> 25));
        DispatchKind:
            ctx->SetS32(4, ctx->GetS32(2) + (-1));
            ctx->SetU64(3, (ctx->GetU64(4) < 42UL) ? 1UL : 0UL);
            bool outOfRange = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 5111808);
            if (!outOfRange)
            {
                ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + (-3088));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint target = ctx->GetU32(4);
                // Four table targets are handled in this method. Any other target is passed to
                // JumpIndirect and the method returns without running its own epilogue.
                switch (target)
                {
                case 0x3760A8: goto CaseRecord;
                case 0x376110: goto CaseFloat;
                case 0x376198: goto CaseInt;
                case 0x376214: goto CaseIdentity;
                }
                RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                return;
            CaseRecord:
                ctx->SetS32(2, (int)(ctx->GetU32(5) >> 25));
                ctx->SetS32(20, 1);
                bool lhsIsOne = ctx->GetU64(2) == ctx->GetU64(20);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!lhsIsOne)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36U));
                }
                ctx->SetS32(2, (int)(ctx->GetU32(6) >> 25));
                bool rhsIsOne = ctx->GetU64(2) == ctx->GetU64(20);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                if (!rhsIsOne)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36U));
                }
                // Each operand's word at offset 12 leads to a block. Blocks whose 16-bit values at
                // offset 2 differ are unequal without any further call.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12U));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12U));
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2U));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2U));
                bool lengthsDiffer = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!lengthsDiffer)
                {
                    // The same block on both sides counts as equal, so the result is 1 without
                    // calling sub_0047DE90.
                    bool buffersDiffer = ctx->GetU64(4) != ctx->GetU64(5);
                    ctx->SetS32(4, ctx->GetS32(4) + 8);
                    if (!buffersDiffer)
                    {
                        ctx->SetS32(3, 1);
                        goto RecordCompared;
                    }
                    ctx->SetU64(31, 3629308UL);
                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                    // sub_0047DE90 receives the two block addresses plus 8 in registers 4 and 5. A
                    // zero return marks the operands equal.
                    sub_0047DE90(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (ctx->GetU64(2) == 0UL)
                    {
                        ctx->SetU64(3, ctx->GetU64(20));
                    }
                }
            RecordCompared:
                ctx->SetS32(2, 1);
                // A set register 3 raises the result in register 18 to 1. Otherwise register 18
                // keeps its earlier value.
                if (ctx->GetU64(3) != 0UL)
                {
                    ctx->SetU64(18, ctx->GetU64(2));
                }
                goto AllocResult;
            CaseFloat:
                ctx->SetU64(31, 3629336UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003A8808(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // F20 keeps the top's value across the next call, which is why float register 20
                // was saved in the prologue.
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                ctx->SetS32(3, 7);
                ctx->SetS32(2, (int)(ctx->GetU32(4) >> 25));
                bool floatOtherNotSeven = ctx->GetU64(2) != ctx->GetU64(3);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // If the entry below the top is kind 7 with bit 4 set, its value is read as an
                // integer by sub_003A8700 and converted to float. Otherwise it is read as a float
                // by sub_003A8808.
                if (!floatOtherNotSeven)
                {
                    ctx->SetS32(2, ctx->GetS32(4) >> 4);
                    ctx->SetU64(5, ctx->GetU64(2) & 1UL);
                }
                bool floatOtherFlagClear = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!floatOtherFlagClear)
                {
                    ctx->SetU64(31, 3629384UL);
                    // Register 18 is set to 1 before the call, so a close match keeps it at 1 and
                    // FloatCompared clears it otherwise.
                    ctx->SetS32(18, 1);
                    sub_003A8700(ctx, ram);
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    // The threshold's bit pattern is made by ORing 4719 into 981663744, and the
                    // raw bits are moved into F1.
                    ctx->SetS32(1, 981663744);
                    ctx->SetU64(1, ctx->GetU64(1) | 4719UL);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Abs(ctx->F[0]);
                    // The condition holds when the absolute difference is below that threshold.
                    // Values are treated as equal within a tolerance, not only when they are
                    // identical.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    goto FloatCompared;
                }
                ctx->SetU64(31, 3629432UL);
                ctx->SetS32(18, 1);
                sub_003A8808(ctx, ram);
                ctx->F[0] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
                ctx->SetS32(1, 981663744);
                ctx->SetU64(1, ctx->GetU64(1) | 4719UL);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Abs(ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                goto FloatCompared;
            CaseInt:
                ctx->SetU64(31, 3629472UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003A8700(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // Register 17 now holds the top's integer instead of its pointer. It is replaced
                // by the result node in TakeFreeNode.
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, 7);
                ctx->SetS32(2, (int)(ctx->GetU32(4) >> 25));
                bool intOtherNotSeven = ctx->GetU64(2) != ctx->GetU64(3);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!intOtherNotSeven)
                {
                    ctx->SetS32(2, ctx->GetS32(4) >> 4);
                    ctx->SetU64(5, ctx->GetU64(2) & 1UL);
                }
                bool intOtherFlagClear = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!intOtherFlagClear)
                {
                    ctx->SetU64(31, 3629520UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003A8700(ctx, ram);
                    // When both sides are integers, XOR gives zero exactly when they are equal,
                    // and SetEqualFlag turns that into 1.
                    ctx->SetU64(2, ctx->GetU64(17) ^ ctx->GetU64(2));
                    goto SetEqualFlag;
                }
                ctx->SetU64(31, 3629536UL);
                ctx->SetS32(18, 1);
                sub_003A8808(ctx, ram);
                // When the top is an integer and the other side is a float, the integer is
                // converted to float and the same tolerance test is used.
                ctx->SetFpuBits(1, ctx->GetU32(17));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetS32(1, 981663744);
                ctx->SetU64(1, ctx->GetU64(1) | 4719UL);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                ctx->F[1] = Ps2Float.Abs(ctx->F[1]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
            FloatCompared:
                if (!ctx->Cop1Condition)
                {
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    goto AllocResult;
                }
                ctx->SetS32(7, 4849664);
                goto TakeFreeNode;
            }
        CaseIdentity:
            ctx->SetU64(2, ctx->GetU64(17) ^ ctx->GetU64(16));
        SetEqualFlag:
            ctx->SetU64(18, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
        AllocResult:
            ctx->SetS32(7, 4849664);
        TakeFreeNode:
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964764U));
            bool freeNodeMissing = ctx->GetU64(16) == ctx->GetU64(0);
            // Any nonzero result becomes 1, so the node always receives 0 or 1.
            ctx->SetU64(18, (ctx->GetU64(0) < ctx->GetU64(18)) ? 1UL : 0UL);
            if (!freeNodeMissing)
            {
                // The header and append steps here match those on the bit-4 path: set bit 2,
                // append if the record has room, and otherwise clear bit 2 again.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, 4849664);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964U));
                ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964764U, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8U));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    goto FreeListDone2;
                }
                ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4U, ctx->GetU32(4));
            FreeListDone2:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12U, ctx->GetU32(18));
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                goto NodeReady2;
            }
            // The list is empty, so the node is built exactly as on the bit-4 path, including the
            // fixed descriptor written at offset 8.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 3629724UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952U));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 5);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3629744UL);
            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12U, ctx->GetU32(18));
            ctx->SetS32(3, ctx->GetS32(3) + (-32320));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(3));
        NodeReady2:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            // As above, fewer than two entries end the method without storing the node or changing
            // the count.
            ctx->SetU64(2, (ctx->GetS64(2) < 2L) ? 1UL : 0UL);
            bool tooFewEntries = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(21, 2);
            if (tooFewEntries)
            {
                goto Epilogue;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
            ctx->SetS32(8, 5111808);
            ctx->SetS32(16, 5111808);
            ctx->SetS32(5, ctx->GetS32(8) + (-6328));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8U));
            ctx->SetS32(6, ctx->GetS32(16) + (-6424));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U));
            ctx->SetS32(7, 211);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
            uint resultHandler = ctx->GetU32(3);
            ctx->SetU64(31, 3629824UL);
            ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
            // The result node's handler runs first, with 211 in register 7, and then each
            // operand's handler runs, with 220.
            RuntimeDispatcher.CallIndirect(resultHandler, ctx, ram);
            ctx->SetS32(16, 1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            bool moreEntries;
            do
            {
                ctx->SetS32(5, ctx->GetS32(20) + (-6328));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8U));
                ctx->SetS32(6, ctx->GetS32(18) + (-6424));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                ctx->SetS32(7, 220);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8U));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
                uint entryHandler = ctx->GetU32(8);
                ctx->SetU64(31, 3629888UL);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(entryHandler, ctx, ram);
                // Two passes again: the top entry first, then the entry below it.
                ctx->SetU64(2, (ctx->GetS64(21) < ctx->GetS64(16)) ? 1UL : 0UL);
                moreEntries = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            } while (moreEntries);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8U));
        StoreResult:
            ctx->SetS32(2, ctx->GetS32(2) + (-2));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(17));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(3, ctx->GetS32(3) + (-1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3));
        Epilogue:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112U));
            // Popping the 128 bytes returns register 29 to its value on entry.
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            // OnReturn is given the restored return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
