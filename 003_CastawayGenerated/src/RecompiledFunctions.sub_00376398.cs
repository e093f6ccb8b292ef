/*
 * Works on a guest-memory structure whose address arrives in register 4: a word count at offset 0
 * and, at offset 8, a pointer to an array of 4-byte entries that is used as a stack whose top two
 * entries are examined. A call whose result is compared with 7, plus bit-4 tests on the entries'
 * header words, picks one of two paths. One path calls a function on each of the top two entries,
 * drops them and pushes one object read from a fixed address. The other path compares the two
 * entries through one of three helper calls, stores the 0/1 outcome in a node, and replaces the
 * top two entries with that node. Registers 16–22, register 31 and FPU register 20 are kept in a
 * 144-byte frame and restored before control returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Recompiled function at 0x00376398
    public static void sub_00376398(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the method returns before the frame
        // is built, so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x00376398, ctx, ram)) return;
        // Reserves 144 bytes of guest stack: offsets 16–112 hold seven 128-bit register saves,
        // offset 0 holds the 64-bit register 31 and offset 128 holds the FPU register 20 bits; the
        // matching add at the end must release the same amount.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        // Register 17 keeps the structure pointer from register 4 for the whole method; every
        // count read or write below goes through it.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetFpuBits(20));
        // The count is at offset 0 and the array base at offset 8; for count 3 and base B the next
        // lines read B+4 into register 16 (index 1, second from top) and B+8 into register 18
        // (index 2, top), because adding 4294967292 to a uint wraps and subtracts 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
        ctx->SetS32(3, ctx->GetS32(2) + -1);
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967292)));
        // Register 31 is set to the resume address before each call, and this callee receives the
        // array base in register 4.
        ctx->SetU64(31, 3630060ul);
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292)));
        sub_003636D0(ctx, ram);
        // Only a result exactly equal to 7 leads to the bit-4 tests; any other result goes
        // straight to the comparison path with register 2 holding the top entry's header word.
        ctx->SetS32(3, 7);
        bool matched = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
        bool replaceTop = false;
        if (matched)
        {
            // Shift and mask isolate bit 4 of the top header (the signed shift cannot affect bit
            // 4), and the XOR gives 1 when that bit is clear; a clear bit selects the replace
            // path.
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            ctx->SetU64(2, (ctx->GetU64(2) & 1L));
            ctx->SetU64(2, (ctx->GetU64(2) ^ 1L));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                replaceTop = true;
            }
            else
            {
                // The top header had bit 4 set, so the second entry decides: a clear bit 4 selects
                // the replace path, while a set bit reloads the top header into register 2 for the
                // comparison path.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetU64(2, (ctx->GetU64(2) & 1L));
                ctx->SetU64(2, (ctx->GetU64(2) ^ 1L));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                    replaceTop = true;
                }
            }
        }
        if (replaceTop)
        {
            // Register 22 is the loop limit 2 and registers 19–21 are fixed bases for call
            // arguments; with a count under 2 the loop and the pop are skipped, but the push below
            // still runs.
            ctx->SetS32(22, 2);
            ctx->SetS32(20, 5111808);
            ctx->SetS32(21, 5439488);
            ctx->SetU64(2, (ctx->GetS64(2) < 2 ? 1ul : 0ul));
            bool fewItems = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(19, 5111808);
            if (!fewItems)
            {
                // The index starts at 1, so for count n the loop visits entry n-1 and then n-2;
                // each entry's word at +8 points to a table whose signed 16-bit value at +16
                // adjusts the entry pointer passed in register 4 and whose word at +20 is the
                // function called, with 180 in register 7.
                ctx->SetS32(16, 1);
                ctx->SetS32(18, 5111808);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                bool again;
                do
                {
                    ctx->SetS32(5, ctx->GetS32(18) + -6224);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                    ctx->SetS32(6, ctx->GetS32(20) + -6424);
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                    ctx->SetS32(7, 180);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 8)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
                    uint vct1 = ctx->GetU32(8);
                    ctx->SetU64(31, 3630216ul);
                    ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(vct1, ctx, ram);
                    // The loop repeats while 2 < index is false: after the first pass the index is
                    // 2 and it continues, after the second pass it is 3 and it stops, so there are
                    // exactly two passes; the count is re-read after every call.
                    ctx->SetU64(2, (ctx->GetS64(22) < ctx->GetS64(16) ? 1ul : 0ul));
                    again = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                } while (again);
                // Stores count - 2, dropping the two entries just visited.
                ctx->SetS32(2, ctx->GetS32(2) + -2);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(2));
            }
            // Pushes the word read from register 21's base minus 21524 (by wraparound) at index
            // count and stores count + 1, then calls that object's function through its table at
            // +8 (adjustment at +8, function at +12) with 138 in register 7.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
            ctx->SetS32(5, ctx->GetS32(19) + -6480);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
            ctx->SetS32(6, ctx->GetS32(20) + -6424);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4294945772)));
            ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), ctx->GetU32(8));
            ctx->SetS32(7, 138);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
            uint vct2 = ctx->GetU32(3);
            ctx->SetU64(31, 3630300ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(vct2, ctx, ram);
        }
        else
        {
            // Register 4 ends as 1 only when the top header's top 7 bits (word >>> 25) equal 1 or
            // 42 and its bit 4 is set; register 5 keeps the top header for the later tests.
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(6, 1);
            ctx->SetS32(3, (int)(ctx->GetU32(2) >>> 25));
            bool firstTagged = ctx->GetU64(3) == ctx->GetU64(6);
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            if (!firstTagged)
            {
                ctx->SetS32(2, 42);
                firstTagged = ctx->GetU64(3) == ctx->GetU64(2);
            }
            if (firstTagged)
            {
                ctx->SetS32(2, ctx->GetS32(5) >> 4);
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(2, (ctx->GetU64(2) & 1L));
                if (ctx->GetU64(2) != 0ul)
                {
                    ctx->SetU64(4, ctx->GetU64(6));
                }
            }
            bool compared = false;
            bool firstFlagged = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (firstFlagged)
            {
                // The second entry is tested the same way only when the top one passed, with its
                // header kept in register 3; register 6 ends as 1 only if both pass.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                ctx->SetS32(7, 1);
                ctx->SetS32(4, (int)(ctx->GetU32(2) >>> 25));
                bool secondTagged = ctx->GetU64(4) == ctx->GetU64(7);
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (!secondTagged)
                {
                    ctx->SetS32(2, 42);
                    secondTagged = ctx->GetU64(4) == ctx->GetU64(2);
                }
                if (secondTagged)
                {
                    ctx->SetS32(2, ctx->GetS32(3) >> 4);
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(2, (ctx->GetU64(2) & 1L));
                    if (ctx->GetU64(2) != 0ul)
                    {
                        ctx->SetU64(6, ctx->GetU64(7));
                    }
                }
                bool secondFlagged = ctx->GetU64(6) != ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetU32(5) >>> 25));
                if (secondFlagged)
                {
                    // For each entry, a top-7-bit value of exactly 1 uses the entry itself, and
                    // any other value uses the pointer at entry+36; the word at +12 of that object
                    // plus 8 becomes the argument, register 4 from the top entry and register 5
                    // from the second.
                    ctx->SetS32(6, 1);
                    bool firstKind = ctx->GetU64(2) == ctx->GetU64(6);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    if (!firstKind)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 36)));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12)));
                    ctx->SetS32(3, (int)(ctx->GetU32(3) >>> 25));
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    bool secondKind = ctx->GetU64(3) == ctx->GetU64(6);
                    ctx->SetS32(4, ctx->GetS32(2) + 8);
                    if (!secondKind)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36)));
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 12)));
                    ctx->SetU64(31, 3630472ul);
                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                    sub_0047C808(ctx, ram);
                    // Keeps only the sign bit of the result, so register 2 is 1 for a negative
                    // value and 0 otherwise; for example -3 gives 1, while 0 or 5 gives 0.
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >>> 31));
                    compared = true;
                }
            }
            // Taken when either entry failed the test above. If either header has top 7 bits equal
            // to 6 with bit 4 set, both entries go through sub_003A8808 and are compared as
            // floats; otherwise both go through sub_003A8700 and are compared as signed integers.
            if (!compared)
            {
                ctx->SetS32(2, (int)(ctx->GetU32(5) >>> 25));
                ctx->SetS32(6, 6);
                bool firstIsFloat = ctx->GetU64(2) == ctx->GetU64(6);
                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (firstIsFloat)
                {
                    ctx->SetS32(2, ctx->GetS32(5) >> 4);
                    ctx->SetU64(3, (ctx->GetU64(2) & 1L));
                }
                bool useFloat = ctx->GetU64(3) != ctx->GetU64(0);
                if (!useFloat)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                    ctx->SetS32(2, (int)(ctx->GetU32(3) >>> 25));
                    bool secondIsFloat = ctx->GetU64(2) == ctx->GetU64(6);
                    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (secondIsFloat)
                    {
                        ctx->SetS32(2, ctx->GetS32(3) >> 4);
                        ctx->SetU64(4, (ctx->GetU64(2) & 1L));
                    }
                    useFloat = ctx->GetU64(4) != ctx->GetU64(0);
                }
                if (useFloat)
                {
                    ctx->SetU64(31, 3630552ul);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003A8808(ctx, ram);
                    // The second entry's value is parked in FPU register 20, which the frame
                    // preserves, because the next call overwrites FPU register 0.
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                    ctx->SetU64(31, 3630564ul);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_003A8808(ctx, ram);
                    // Register 2 becomes 1 when the top entry's value is less than the second's,
                    // else 0; for example top 1.5 and second 2.0 give 1.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                    ctx->SetS32(2, 1);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                }
                else
                {
                    ctx->SetU64(31, 3630596ul);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003A8700(ctx, ram);
                    // From here register 16 no longer points to the second entry; it holds the
                    // first integer result across the second call, and the test below uses the
                    // same direction as the float branch.
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3630608ul);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_003A8700(ctx, ram);
                    ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(16) ? 1ul : 0ul));
                }
            }
            // The list head is read from register 7's base minus 2532 (by wraparound), and zero
            // means the list is empty; register 19 becomes 1 for any nonzero outcome in register
            // 2, and it is the only value carried on from the comparison.
            ctx->SetS32(7, 4849664);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964764)));
            bool poolEmpty = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(19, (ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul));
            if (!poolEmpty)
            {
                // Unlinks the head node: the word at node+12 becomes the new head, and the node's
                // header is stored with bit 2 set.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                ctx->SetS32(3, 4849664);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294958964)));
                ctx->SetU64(6, ctx->GetU64(2) | 4L);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 4294964764), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                // Register 5 points to a record read from a fixed address; when its word at +4 is
                // less than its word at +0 (signed), the node is appended at the array from +8
                // plus that count times 4 and the count is incremented, otherwise the header is
                // stored again with bit 2 cleared (AND with -5, which is ~4).
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2) ? 1ul : 0ul));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), ctx->GetU32(4));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(2));
                }
                // Once the node is off the list, its link field at +12 is reused for the 0/1
                // outcome; register 18 now points to this node rather than to the top entry.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(19));
                ctx->SetU64(18, (ctx->GetU64(16) + ctx->GetU64(0)));
            }
            else
            {
                // With an empty list, sub_003AD6B8 is called with a word from a fixed address and
                // 16, and its result becomes the node; sub_003ACB48 then gets that node and 5,
                // after which +12 receives the outcome and +8 receives a fixed value, the field
                // the call below reads its table from.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3630740ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, 5);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 3630760ul);
                ctx->SetU64(18, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(19));
                ctx->SetS32(3, ctx->GetS32(3) + -32320);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
            }
            // With a count under 2 the node is neither called nor stored in the array. Otherwise
            // its own function (table at +8, adjustment at +8, function at +12) is called with
            // 211, and then the same two-pass loop as above runs over the top two entries with
            // 220.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
            ctx->SetU64(2, (ctx->GetS64(2) < 2 ? 1ul : 0ul));
            bool fewEntries = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(21, 2);
            if (!fewEntries)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
                ctx->SetS32(5, 5111808);
                ctx->SetS32(16, 5111808);
                ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                ctx->SetS32(6, ctx->GetS32(16) + -6424);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                ctx->SetS32(5, ctx->GetS32(5) + -6328);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                ctx->SetS32(7, 211);
                uint vct3 = ctx->GetU32(3);
                ctx->SetU64(31, 3630840ul);
                ctx->SetU64(20, (ctx->GetU64(16) + ctx->GetU64(0)));
                RuntimeDispatcher.CallIndirect(vct3, ctx, ram);
                ctx->SetS32(16, 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                bool again;
                do
                {
                    ctx->SetS32(5, ctx->GetS32(19) + -6328);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                    ctx->SetS32(6, ctx->GetS32(20) + -6424);
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                    ctx->SetS32(7, 220);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 8)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
                    uint vct4 = ctx->GetU32(8);
                    ctx->SetU64(31, 3630904ul);
                    ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(vct4, ctx, ram);
                    ctx->SetU64(2, (ctx->GetS64(21) < ctx->GetS64(16) ? 1ul : 0ul));
                    again = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                } while (again);
                // Writes the node over index count-2 and stores count - 1, so the top two entries
                // become one; for example count 5 puts the node at index 3 and leaves the count at
                // 4.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                ctx->SetS32(2, ctx->GetS32(2) + -2);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), ctx->GetU32(18));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(3));
            }
        }
        // Restores from the same offsets the prologue used, then releases the 144 bytes and hands
        // register 31 to the dispatcher as the return target.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
