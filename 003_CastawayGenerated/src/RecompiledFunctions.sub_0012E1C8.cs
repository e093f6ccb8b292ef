/*
 * Works out a 0-or-1 answer in guest register 2 for an object address in register 4 and a selector
 * in register 5. Selectors of 44 or more give 0. Smaller ones index a 44-word table in guest RAM,
 * whose word picks one of ten blocks or goes to RuntimeDispatcher.JumpIndirect. Several blocks
 * fetch an element from a pointer array at object+148 and call through function-table entries,
 * each pairing a signed 16-bit pointer adjustment with a target address. Three of them walk a ring
 * of byte-sized indices that wraps between 0 and a maximum, and count slots that pass a check. The
 * shared tail turns the value left in register 16 into 1 when it is at least 2. Registers 16 to 23
 * and the return address are saved in a 208-byte guest stack frame and restored from the same
 * slots before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// ctx holds the guest registers and ram is the base of guest RAM. Register 4 carries the
    /// object address, register 5 the selector, and the answer is left in register 2. All address
    /// sums are unchecked, so they wrap at 32 bits.
    /// </summary>
    public static unsafe void sub_0012E1C8(CpuContext* ctx, byte* ram)
    {
        // 1237448 is 0x12E1C8, the value in the method name. When RuntimeDispatcher.CheckEntry
        // returns true, the body is skipped before any frame is pushed or register written.
        if (RuntimeDispatcher.CheckEntry(1237448u, ctx, ram)) return;
        // Reserves 208 bytes below the stack pointer in register 29. Offsets 80 to 207 hold the
        // eight 128-bit saves, offset 64 the return address, and offsets 0 to 63 give two 32-byte
        // scratch buffers at sp and sp+32.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -208));
        // Saves are interleaved with argument copies, but each register is stored before it is
        // overwritten: register 17 is saved here and only then takes the selector.
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 176u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 192u), ctx->GetVec(16));
        // From here register 17 holds the selector, register 16 a running value that starts at 0,
        // and register 18 the object pointer; the blocks below read these copies.
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(18));
        ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetVec(19));
        ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetVec(20));
        // The compare is unsigned, so selectors 0 to 43 give 1 and a negative selector, seen as a
        // huge unsigned number, gives 0.
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(17) < 44ul ? 1 : 0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(23));
        // An out-of-range selector skips the whole table block and reaches the tail with register
        // 16 still 0, so the answer is 0.
        var outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetU64(31));
        if (!outOfRange)
        {
            // Table address is 4915200 - 25280 = 4889920 plus selector*4. For example, selector 3
            // reads the word at 4889932.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, unchecked((int)ctx->GetU32(17) << 2));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -25280));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))));
            // Each case value equals the address in its label (1237536 is 0x12E220), so known
            // targets stay inside this method. Any other word goes to
            // RuntimeDispatcher.JumpIndirect, and the method returns at once without the restore
            // sequence at the end.
            switch (unchecked(ctx->GetU32(4)))
            {
                case 1237536u: goto BB_0012E220;
                case 1237608u: goto BB_0012E268;
                case 1237960u: goto BB_0012E3C8;
                case 1238372u: goto BB_0012E564;
                case 1238380u: goto BB_0012E56C;
                case 1238652u: goto BB_0012E67C;
                case 1238844u: goto BB_0012E73C;
                case 1238888u: goto BB_0012E768;
                case 1238896u: goto BB_0012E770;
                case 1238900u: goto BB_0012E774;
                default: RuntimeDispatcher.JumpIndirect(unchecked(ctx->GetU32(4)), ctx, ram); return;
            }
        // Block 1237536 maps the selector through sub_00145420 and makes two table calls. The
        // second call's result becomes register 16 for the tail.
        BB_0012E220:
            ctx->SetU64(31, 1237544ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00145420(ctx, ram);
            // Word 816 of the object points to a function table; this entry has its adjustment at
            // 512 and its target at 516. The adjustment is added to the object pointer to form the
            // first argument, and the sub_00145420 result goes in register 5 as the second.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 816u)));
            ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 512u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 516u)));
            // The target is taken into a local before register 4 is rebuilt, so the call uses the
            // address read from the entry.
            var indexHandler = ctx->GetU32(2);
            ctx->SetU64(31, 1237568ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(indexHandler, ctx, ram);
            // The returned index picks the word at object + 148 + index*4. The element it points
            // to has its own table at word 32, and that table's entry 208/212 supplies the second
            // call.
            ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
            ctx->SetS32(2, unchecked(ctx->GetS32(18) + ctx->GetS32(2)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 148u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 32u)));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 208u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 212u)));
            var valueHandler = ctx->GetU32(2);
            ctx->SetU64(31, 1237600ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(valueHandler, ctx, ram);
            // The tail returns 1 only if this call result is 2 or more.
            ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            goto BB_0012E774;
        // Block 1237608 first calls sub_001249A0 with object+136 and 0. A non-zero result sets
        // register 16 to 1, so the tail returns 0 without counting.
        BB_0012E268:
            ctx->SetS32(4, unchecked(ctx->GetS32(18) + 136));
            ctx->SetU64(31, 1237620ul);
            ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_001249A0(ctx, ram);
            var alreadyActive = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(16, 1);
            if (alreadyActive) goto BB_0012E774;
            // Otherwise the selector goes through sub_00145420 and entry 512/516 to pick an array
            // slot. Register 22 keeps the array base object+148 so the element can be re-read
            // later.
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 1237640ul);
            ctx->SetS32(16, unchecked(ctx->GetS32(18) + 148));
            sub_00145420(ctx, ram);
            ctx->SetU64(22, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 816u)));
            ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 512u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 516u)));
            var slotHandler = ctx->GetU32(2);
            ctx->SetU64(31, 1237668ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(slotHandler, ctx, ram);
            ctx->SetU64(17, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, unchecked((int)ctx->GetU32(17) << 2));
            ctx->SetS32(16, unchecked(ctx->GetS32(16) + ctx->GetS32(2)));
            // The element's byte 25 becomes the start index in register 18. The call through the
            // element's entry 216/220 returns a size.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 32u)));
            ctx->SetZ32(18, (uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(4) + 25u)));
            ctx->SetS32(5, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 216u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 220u)));
            var capacityHandler = ctx->GetU32(2);
            ctx->SetU64(31, 1237708ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(5)));
            RuntimeDispatcher.CallIndirect(capacityHandler, ctx, ram);
            // Register 16 becomes the maximum index: size-1 masked to a byte. Register 21 starts
            // the count at maximum-1. For example, size 4 gives maximum 3 and count 2; size 0
            // gives maximum 255, because -1 & 255 is 255.
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
            ctx->SetS32(4, unchecked(ctx->GetS32(18) + 1));
            ctx->SetU64(16, unchecked(ctx->GetU64(2) & 255ul));
            ctx->SetS32(2, unchecked(ctx->GetS32(16) + -1));
            // Moves from the start to the next index with wraparound. A negative value becomes the
            // maximum, a value above the maximum becomes 0 (signed compare), and any other value
            // is kept. For example, start 3 with maximum 3 gives 4, which wraps to 0; start 1
            // gives 2.
            var startIsNegative = ctx->GetS64(4) < 0L;
            ctx->SetU64(21, unchecked(ctx->GetU64(2) & 255ul));
            if (!startIsNegative)
            {
                ctx->SetU64(3, unchecked(ctx->GetU64(4) & 255ul));
                ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(16) < ctx->GetS64(4) ? 1 : 0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (ctx->GetU64(2) == 0ul) ctx->SetU64(5, ctx->GetU64(3));
                goto FirstIndexReady;
            }
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        FirstIndexReady:
            ctx->SetS32(2, unchecked((int)ctx->GetU32(17) << 2));
            ctx->SetS32(19, unchecked(ctx->GetS32(22) + ctx->GetS32(2)));
            ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            ctx->SetU64(31, 1237776ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19))));
            sub_00147A10(ctx, ram);
            ctx->SetU64(20, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            var listMissing = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked(ctx->GetS32(21) + 1));
            if (listMissing) goto StoreCount;
            // The walk is skipped if the first index already equals the start, or if the start is
            // 1; the result is then count+1. The 1 put in register 2 here only serves the
            // comparison, and IncrementCount overwrites it.
            var startIsTarget = ctx->GetU64(17) == ctx->GetU64(18);
            ctx->SetS32(2, 1);
            if (startIsTarget) goto IncrementCount;
            var singleSlot = ctx->GetU64(18) == ctx->GetU64(2);
            ctx->SetU64(23, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            if (singleSlot) goto IncrementCount;
            // Register 22 flags a maximum below 2. Register 19 holds 1, the one index the walk
            // never probes: reaching it jumps straight to 2, or to 0 when the maximum is below 2.
            ctx->SetU64(22, unchecked((ulong)(ctx->GetS64(16) < 2L ? 1 : 0)));
            ctx->SetS32(19, 1);
            // Walks the ring from the first index until it comes back to the start in register 18.
            // At each probed index, a zero word in the looked-up table lowers the count.
            do
            {
                if (!(ctx->GetU64(17) == ctx->GetU64(19)))
                {
                    // The element pointer is re-read on every pass because register 4 is reused
                    // for call arguments.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(23))));
                }
                else
                {
                    ctx->SetS32(17, 2);
                    if (ctx->GetU64(22) != 0ul) ctx->SetU64(17, ctx->GetU64(0));
                    goto CheckList;
                }
                // Calls the element's entry 416/420 with the index and the element's byte 27. The
                // returned number selects a word in the table whose base is word 4 of the
                // sub_00147A10 result. A zero word lowers the count by one, masked to a byte.
                ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 32u)));
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(4) + 27u)));
                ctx->SetS32(7, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 416u))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 420u)));
                var entryHandler = ctx->GetU32(2);
                ctx->SetU64(31, 1237864ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(7)));
                RuntimeDispatcher.CallIndirect(entryHandler, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(20) + 4u)));
                ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3))));
                var entryPresent = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, unchecked(ctx->GetS32(17) + 1));
                if (!entryPresent)
                {
                    ctx->SetS32(2, unchecked(ctx->GetS32(21) + -1));
                    ctx->SetU64(21, unchecked(ctx->GetU64(2) & 255ul));
                }
                // Same wrap rule as for the first index, applied to index+1.
                var nextIsNegative = ctx->GetS64(5) < 0L;
                ctx->SetU64(3, unchecked(ctx->GetU64(5) & 255ul));
                if (!nextIsNegative)
                {
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(16) < ctx->GetS64(5) ? 1 : 0)));
                    ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (ctx->GetU64(2) == 0ul) ctx->SetU64(5, ctx->GetU64(3));
                    goto NextIndexReady;
                }
                ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            NextIndexReady:
                ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            // This method writes register 20 only before the loop, yet it is tested for zero again
            // here. The normal exit is reaching the start index, which leaves count+1. For
            // example, with maximum 3 and start 0, indices 2 and 3 are probed: if both words are
            // zero the count falls from 2 to 0, the block leaves 1 and the tail returns 0; if
            // neither is zero it leaves 3 and the tail returns 1.
            CheckList:
                var listGone = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked(ctx->GetS32(21) + 1));
                if (listGone) goto StoreCount;
                if (ctx->GetU64(17) == ctx->GetU64(18))
                {
                    ctx->SetU64(16, unchecked(ctx->GetU64(2) & 255ul));
                    goto BB_0012E774;
                }
            } while (!(ctx->GetU64(18) == ctx->GetU64(19)));
            // Reached only through the loop condition, when the start index equals register 19's
            // 1. It stores count+1 like the in-loop exit.
            ctx->SetU64(16, unchecked(ctx->GetU64(2) & 255ul));
            goto BB_0012E774;
        // Block 1237960 walks the same kind of ring. For each index it compares two 32-byte
        // buffers of signed 16-bit values, and it needs a non-zero result from sub_0012A4B0 before
        // walking.
        BB_0012E3C8:
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 1237972ul);
            ctx->SetS32(16, unchecked(ctx->GetS32(18) + 148));
            sub_00145420(ctx, ram);
            ctx->SetU64(22, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 816u)));
            // Register 17 keeps the sub_00145420 result because it is passed again, as register 5,
            // to the check call through entry 472/476.
            ctx->SetU64(17, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 512u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 516u)));
            var groupHandler = ctx->GetU32(2);
            ctx->SetU64(31, 1238004ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(groupHandler, ctx, ram);
            // Register 23 is the array index from entry 512/516, and register 19 the address of
            // that array word. Entry 248/252 of the element's table gives a size. Registers 16 and
            // 21 both become size-1 masked to a byte, so here the count starts at the maximum, not
            // maximum-1.
            ctx->SetU64(23, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, unchecked((int)ctx->GetU32(23) << 2));
            ctx->SetS32(19, unchecked(ctx->GetS32(16) + ctx->GetS32(2)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 32u)));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 248u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 252u)));
            var sizeHandler = ctx->GetU32(2);
            ctx->SetU64(31, 1238040ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(sizeHandler, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 816u)));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
            ctx->SetU64(16, unchecked(ctx->GetU64(2) & 255ul));
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 472u))));
            ctx->SetU64(21, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 476u)));
            var checkHandler = ctx->GetU32(2);
            ctx->SetU64(31, 1238076ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(checkHandler, ctx, ram);
            // A zero check result ends the block with maximum+1. For example, size 4 leaves 4 and
            // the tail returns 1.
            var checkFailed = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked(ctx->GetS32(21) + 1));
            if (checkFailed) goto StoreCount;
            // sub_0012A4B0 gets whatever register 4 holds after the check call. A zero result goes
            // to the tail with register 16 still at the maximum.
            ctx->SetU64(31, 1238092ul);
            sub_0012A4B0(ctx, ram);
            var noSource = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            if (noSource) goto BB_0012E774;
            // Passes the non-zero result and the frame base sp to sub_001FA1F8. The buffer at sp
            // is later read as signed 16-bit values from sp+2.
            ctx->SetU64(31, 1238108ul);
            ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            sub_001FA1F8(ctx, ram);
            // The start index is byte 28 of the element, re-read through the array word. The first
            // index is start+1, wrapped as in the other blocks.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19))));
            ctx->SetZ32(20, (uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2) + 28u)));
            ctx->SetS32(2, unchecked(ctx->GetS32(20) + 1));
            var firstIsNegative = ctx->GetS64(2) < 0L;
            ctx->SetU64(3, unchecked(ctx->GetU64(2) & 255ul));
            if (!firstIsNegative)
            {
                ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0)));
                if (ctx->GetU64(2) == 0ul) ctx->SetU64(5, ctx->GetU64(3));
                goto GroupIndexReady;
            }
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        GroupIndexReady:
            ctx->SetS32(2, unchecked((int)ctx->GetU32(23) << 2));
            ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            // Register 18 is the array word address again, and its element goes to sub_00147A10. A
            // zero result, or a first index that already equals the start, ends the block with
            // maximum+1.
            ctx->SetS32(18, unchecked(ctx->GetS32(22) + ctx->GetS32(2)));
            ctx->SetU64(31, 1238168ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18))));
            sub_00147A10(ctx, ram);
            ctx->SetU64(19, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            var groupMissing = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked(ctx->GetS32(21) + 1));
            if (groupMissing) goto StoreCount;
            var groupAtStart = ctx->GetU64(17) == ctx->GetU64(20);
            ctx->SetU64(23, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            if (groupAtStart) goto StoreCount;
            // Register 22 points at the second buffer at sp+32. Register 18 holds 65536, the step
            // added to the counter in register 8.
            ctx->SetS32(22, unchecked(ctx->GetS32(29) + 32));
            ctx->SetS32(18, 65536);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(23))));
            // For each index, calls entry 552/556 of the element's table with the index in
            // register 5 and sp+32 in register 6, then compares the two buffers.
            while (true)
            {
                ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(6, unchecked(ctx->GetS32(29) + 32));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 32u)));
                ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 552u))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 556u)));
                var shapeHandler = ctx->GetU32(3);
                ctx->SetU64(31, 1238228ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(7) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(shapeHandler, ctx, ram);
                // Register 5 is the next index before wrapping, and register 9 stays 1 while every
                // pair passes. Register 8 starts at 131072, so its upper 16 bits count 2, 3 and
                // on. Registers 7 and 6 step through the halfwords at sp+2 and sp+34.
                ctx->SetS32(5, unchecked(ctx->GetS32(17) + 1));
                ctx->SetS32(9, 1);
                ctx->SetS32(8, 131072);
                ctx->SetS32(7, unchecked(ctx->GetS32(29) + 2));
                ctx->SetS32(6, unchecked(ctx->GetS32(22) + 2));
                ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6)))));
                // Compares the halfword at sp+2+2k with the one at sp+34+2k, for k from 0 to 7.
                // The first pair whose sp-side value is below its sp+32 partner clears register 9
                // and jumps to CountDown.
                while (true)
                {
                    ctx->SetU64(3, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
                    ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(7)))));
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) >> 16));
                    ctx->SetS32(8, unchecked(ctx->GetS32(8) + ctx->GetS32(18)));
                    ctx->SetS32(7, unchecked(ctx->GetS32(7) + 2));
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)));
                    if (ctx->GetU64(4) != 0ul) ctx->SetU64(9, ctx->GetU64(0));
                    var outsideBounds = ctx->GetU64(9) == ctx->GetU64(0);
                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + 2));
                    if (outsideBounds) goto CountDown;
                    // The counter value was taken before the increment, so the passes read 2 to 9:
                    // eight in all, and the pass that reads 9 is the last.
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(3) < 9L ? 1 : 0)));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(6)))));
                }
                goto ClampCandidate;
            // One failing pair lowers the count by one, masked to a byte, however many later pairs
            // would also fail.
            CountDown:
                ctx->SetS32(2, unchecked(ctx->GetS32(21) + -1));
                ctx->SetU64(21, unchecked(ctx->GetU64(2) & 255ul));
            // Wraps the next index. The loop ends when the wrapped index reaches the start in
            // register 20, or when register 19 is zero; then one is added to the count.
            ClampCandidate:
                var candidateIsNegative = ctx->GetS64(5) < 0L;
                ctx->SetU64(3, unchecked(ctx->GetU64(5) & 255ul));
                if (!candidateIsNegative)
                {
                    ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(16) < ctx->GetS64(5) ? 1 : 0)));
                    if (ctx->GetU64(2) != 0ul) ctx->SetU64(3, ctx->GetU64(0));
                    goto CandidateReady;
                }
                ctx->SetU64(3, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            CandidateReady:
                var groupGone = ctx->GetU64(19) == ctx->GetU64(0);
                ctx->SetU64(17, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                if (groupGone || ctx->GetU64(3) == ctx->GetU64(20)) break;
                // Re-reads the element pointer, since register 7 was reused as the buffer cursor.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(23))));
            }
        // Shared end for the counting blocks: count+1, masked to a byte, becomes register 16 for
        // the tail.
        IncrementCount:
            ctx->SetS32(2, unchecked(ctx->GetS32(21) + 1));
        // Early exits enter here with count+1 already in register 2.
        StoreCount:
            ctx->SetU64(16, unchecked(ctx->GetU64(2) & 255ul));
            goto BB_0012E774;
        // Block 1238372 returns 0 at once, skipping the tail's comparison.
        BB_0012E564:
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            goto BB_0012E77C;
        // Block 1238380 counts the filled slots in a word table reached through sub_00147A10. It
        // walks from byte 27 of the element round to byte 27 again.
        BB_0012E56C:
            ctx->SetU64(31, 1238388ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00145420(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 816u)));
            ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 512u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 516u)));
            var memberHandler = ctx->GetU32(2);
            ctx->SetU64(31, 1238412ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(memberHandler, ctx, ram);
            ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
            ctx->SetS32(16, unchecked(ctx->GetS32(18) + 148));
            ctx->SetS32(16, unchecked(ctx->GetS32(16) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 32u)));
            // Byte 25 goes to the call through entry 224/228 with the adjusted pointer, and byte
            // 27 in register 17 is the start index. The call result minus one, masked to a byte,
            // becomes the maximum.
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(4) + 25u)));
            ctx->SetS32(6, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 224u))));
            ctx->SetZ32(17, (uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(4) + 27u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 228u)));
            var limitHandler = ctx->GetU32(2);
            ctx->SetU64(31, 1238456ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(6)));
            RuntimeDispatcher.CallIndirect(limitHandler, ctx, ram);
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
            // Register 16 still holds the array word address at this point, so the element is
            // re-read before register 16 is overwritten with the maximum.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))));
            ctx->SetU64(31, 1238472ul);
            ctx->SetU64(16, unchecked(ctx->GetU64(2) & 255ul));
            sub_00147A10(ctx, ram);
            ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            // Word 4 of the sub_00147A10 result is the table base. The word just before the table
            // is only tested for zero; it is reached as base+4294967292, which wraps to base-4. A
            // zero base or a zero word sets register 16 to 1, and the answer is 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 4u)));
            if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0))); }
            else { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294967292u))); }
            var hasTable = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, unchecked(ctx->GetS32(17) + 1));
            if (!hasTable)
            {
                ctx->SetS32(16, 1);
                goto BB_0012E774;
            }
            // The count in register 5 starts at the maximum. The first index is byte 27 + 1,
            // wrapped.
            var beginIsNegative = ctx->GetS64(2) < 0L;
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            if (!beginIsNegative)
            {
                ctx->SetU64(3, unchecked(ctx->GetU64(2) & 255ul));
                ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0)));
                if (ctx->GetU64(2) != 0ul) ctx->SetU64(3, ctx->GetU64(0));
                ctx->SetU64(2, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                goto BeginReady;
            }
            ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        BeginReady:
            var tableMissing = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            // If the first index equals the start, the result is maximum+1. Otherwise each zero
            // word at base + index*4 lowers the count, and the walk stops on returning to the
            // start, which is never probed. For example, maximum 2, start 0, slot 1 zero and slot
            // 2 non-zero: the count goes from 2 to 1, the block leaves 2 and the tail returns 1.
            if (!tableMissing)
            {
                var backAtStart = ctx->GetU64(4) == ctx->GetU64(17);
                ctx->SetS32(2, unchecked(ctx->GetS32(5) + 1));
                if (backAtStart) goto StoreFreeCount;
                // The table base is read once into register 7. Register 2 starts as index*4, and
                // each pass adds the two.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 4u)));
                ctx->SetS32(2, unchecked((int)ctx->GetU32(4) << 2));
                bool keepScanning;
                do
                {
                    ctx->SetS32(2, unchecked(ctx->GetS32(7) + ctx->GetS32(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2))));
                    var slotFilled = !(ctx->GetU64(3) == ctx->GetU64(0));
                    // Register 2 is reused for the decrement, so index+1 is recomputed afterwards.
                    ctx->SetS32(2, unchecked(ctx->GetS32(4) + 1));
                    if (!slotFilled)
                    {
                        ctx->SetS32(2, unchecked(ctx->GetS32(5) + -1));
                        ctx->SetU64(5, unchecked(ctx->GetU64(2) & 255ul));
                        ctx->SetS32(2, unchecked(ctx->GetS32(4) + 1));
                    }
                    var stepIsNegative = ctx->GetS64(2) < 0L;
                    ctx->SetU64(3, unchecked(ctx->GetU64(2) & 255ul));
                    if (!stepIsNegative)
                    {
                        ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0)));
                        if (ctx->GetU64(2) != 0ul) ctx->SetU64(3, ctx->GetU64(0));
                        ctx->SetU64(2, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                        goto StepReady;
                    }
                    ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                StepReady:
                    var tableLost = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    if (tableLost) break;
                    keepScanning = !(ctx->GetU64(2) == ctx->GetU64(17));
                    ctx->SetS32(2, unchecked((int)ctx->GetU32(4) << 2));
                } while (keepScanning);
            }
            // Also reached when register 6, the sub_00147A10 result, is zero at the check above;
            // the result is then count+1.
            ctx->SetS32(2, unchecked(ctx->GetS32(5) + 1));
        StoreFreeCount:
            ctx->SetU64(16, unchecked(ctx->GetU64(2) & 255ul));
            goto BB_0012E774;
        // Block 1238652 makes the same lookups as the previous block. It then steps an index from
        // byte 27 + 1 round to byte 27 without probing any slot, and falls straight into block
        // 1238844 with no jump in between.
        BB_0012E67C:
            ctx->SetU64(31, 1238660ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00145420(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 816u)));
            ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 512u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 516u)));
            var ownerHandler = ctx->GetU32(2);
            ctx->SetU64(31, 1238684ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ownerHandler, ctx, ram);
            ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
            ctx->SetS32(16, unchecked(ctx->GetS32(18) + 148));
            ctx->SetS32(16, unchecked(ctx->GetS32(16) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 32u)));
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(4) + 25u)));
            ctx->SetS32(6, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 224u))));
            ctx->SetZ32(19, (uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(4) + 27u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 228u)));
            var boundHandler = ctx->GetU32(2);
            ctx->SetU64(31, 1238728ul);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(6)));
            RuntimeDispatcher.CallIndirect(boundHandler, ctx, ram);
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16))));
            ctx->SetU64(31, 1238744ul);
            ctx->SetU64(16, unchecked(ctx->GetU64(2) & 255ul));
            sub_00147A10(ctx, ram);
            // Register 5 is the sub_00147A10 result. When it is zero, the walk below is skipped.
            ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, unchecked(ctx->GetS32(19) + 1));
            var originIsNegative = ctx->GetS64(2) < 0L;
            ctx->SetU64(3, unchecked(ctx->GetU64(2) & 255ul));
            if (!originIsNegative)
            {
                ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0)));
                if (ctx->GetU64(2) != 0ul) ctx->SetU64(3, ctx->GetU64(0));
                ctx->SetU64(2, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                goto OriginReady;
            }
            ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        OriginReady:
            var listAbsent = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            if (!listAbsent)
            {
                // The walk only changes registers 2 to 4. It stops on reaching byte 27 or when
                // register 5 is zero.
                var originIsEnd = ctx->GetU64(4) == ctx->GetU64(19);
                ctx->SetS32(2, unchecked(ctx->GetS32(4) + 1));
                if (!originIsEnd)
                {
                    bool keepWalking;
                    do
                    {
                        var wrapIsNegative = ctx->GetS64(2) < 0L;
                        ctx->SetU64(3, unchecked(ctx->GetU64(2) & 255ul));
                        if (!wrapIsNegative)
                        {
                            ctx->SetU64(2, unchecked((ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0)));
                            if (ctx->GetU64(2) != 0ul) ctx->SetU64(3, ctx->GetU64(0));
                            ctx->SetU64(2, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                            goto WrapReady;
                        }
                        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    WrapReady:
                        var listDropped = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                        if (listDropped) break;
                        keepWalking = !(ctx->GetU64(2) == ctx->GetU64(19));
                        ctx->SetS32(2, unchecked(ctx->GetS32(4) + 1));
                    } while (keepWalking);
                }
            }
        // Block 1238844 is also entered from the block above. It calls sub_001454B0 with the
        // selector, then sub_001249A0 with object+136 and 0, then sub_0012A1E8 with that result in
        // register 4 and the first result in register 5. The last result is what the tail compares
        // with 2.
        BB_0012E73C:
            ctx->SetU64(31, 1238852ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_001454B0(ctx, ram);
            ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(4, unchecked(ctx->GetS32(18) + 136));
            ctx->SetU64(31, 1238868ul);
            ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_001249A0(ctx, ram);
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 1238880ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0012A1E8(ctx, ram);
            ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            goto BB_0012E774;
        // Block 1238888 returns 1 at once, without the tail comparison.
        BB_0012E768:
            ctx->SetS32(2, 1);
            goto BB_0012E77C;
        // Block 1238896 sets 5, which the tail turns into 1. Selector word 1238900 enters the tail
        // directly with register 16 still 0, so it returns 0.
        BB_0012E770:
            ctx->SetS32(16, 5);
        }
    // Returns 1 when register 16 is 2 or more, else 0. The compare is unsigned, so 0 and 1 both
    // give 0. For example, 3 gives 3 < 2 = 0, then xor 1 = 1.
    BB_0012E774:
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(16) < 2ul ? 1 : 0)));
        ctx->SetU64(2, unchecked(ctx->GetU64(2) ^ 1ul));
    // Restores registers 16 to 23 and the return address from the slots used on entry, pops the
    // 208-byte frame, and passes the return address to RuntimeDispatcher.OnReturn. Register 2 is
    // not touched here, so it still carries the answer.
    BB_0012E77C:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 192u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 208));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
