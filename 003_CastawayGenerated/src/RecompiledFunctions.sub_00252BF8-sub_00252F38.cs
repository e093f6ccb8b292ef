/*
 * Emulated MIPS routines that work on a CpuContext register file and a flat RAM image, with the
 * usual MIPS register roles: 29 is the stack pointer, 31 the return address, 4 to 8 the arguments,
 * 2 the result and 0 reads as zero. Each routine first passes its own address to
 * RuntimeDispatcher.CheckEntry and returns at once when that is true. Most then finish by handing
 * register 31 to RuntimeDispatcher.OnReturn, while sub_00252D48, sub_00252DD8 and sub_00252E70
 * instead fall straight into the routine that follows them. sub_00252E78 and sub_00252F38 share a
 * table of 16-byte records that runs from the pointer at object offset 288 up to the end pointer
 * at 292: the first adds a record keyed by its second argument, and the second finds a record by
 * key and calls the address stored in its second word. The other routines empty four linked lists,
 * search or walk tables whose sizes come from global words, and pass an indirect call's result
 * through a stack buffer.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions from MIPS R5900 to C#
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Empties four singly linked lists whose head pointers form an array pointed to by offset 308
    /// of the object in register 4, then zeroes each head slot; it returns no value.
    /// </summary>
    public static void sub_00252BF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252BF8, ctx, ram))
            return;

        // The 112-byte frame holds registers 16 to 21 as 128-bit values and the return address at
        // sp+0, and each is reloaded from the same offset before returning.
        ctx->SetS32(29, ctx->GetS32(29) - 112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        // Register 20 keeps the object pointer, because register 4 is reused as the bucket index
        // and as a call argument.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        bool moreBuckets;
        do
        {
            // The index is turned into a byte offset into the head array, so bucket 2 uses the
            // slot at base+8.
            ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 308));
            // Registers 21 and 19 keep the offset and index+1 across the inner loop's calls, which
            // can overwrite registers 2 to 7.
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(19, ctx->GetS32(4) + 1);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            while (true)
            {
                var endOfList = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                if (endOfList)
                    break;
                var entryIsNull = ctx->GetU64(17) == ctx->GetU64(0);
                // The next pointer is read from the node's word 0 before that word is cleared and
                // the node is passed to sub_003C0480, so the walk can still move on.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
                if (!entryIsNull)
                {
                    // Word 4 of the node points to an attached object; if it is zero, the word is
                    // just stored as zero again.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                    }
                    else
                    {
                        // When the attached object's word 8 is nonzero, its word 4 is passed as
                        // the second argument to sub_003BFF60, and the result of sub_003BD250 is
                        // the first argument.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            // Register 31 is set to the address after each call, as MIPS call
                            // sequences do, and callees return through it.
                            ctx->SetU64(31, 2436208ul);
                            sub_003BD250(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            ctx->SetU64(31, 2436220ul);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003BFF60(ctx, ram);
                        }
                        // The attached object itself then goes through the same sub_003BD250 and
                        // sub_003BFF60 pair, and the node's link to it is cleared.
                        ctx->SetU64(31, 2436232ul);
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2436244ul);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
                    }
                    // The node's next word is cleared before the node itself is passed to
                    // sub_003C0480.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2436260ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(0));
                    sub_003C0480(ctx, ram);
                }
            }
            // Once a list is drained, its head slot, found from the reloaded array base plus the
            // saved offset, is zeroed.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 308));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // The loop runs while index+1 is below 4 as a signed value, so buckets 0 to 3 are
            // handled.
            ctx->SetU64(3, (ulong)(ctx->GetS64(4) < 4L ? 1 : 0));
            ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
            moreBuckets = ctx->GetU64(3) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(0));
        } while (moreBuckets);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 112);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the 1-based position, cut to 16 bits, of the value in register 5
    /// within the word array pointed to by offset 328 of register 4's object. The element count
    /// comes from the global word at 4784128+10168, and the result is 0 when the value is absent or
    /// the count is zero.
    /// </summary>
    public static void sub_00252D00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252D00, ctx, ram))
            return;

        ctx->SetS32(2, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10168));
        var isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 3 is the zero-based index and starts at 0.
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isEmpty)
        {
            // Register 4 now walks the array 4 bytes at a time, and register 6 holds the count,
            // which is read only once.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 328));
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            bool more;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                if (ctx->GetU64(2) == ctx->GetU64(5))
                {
                    // A match at index 2, the third word, returns 3; the AND keeps only the low 16
                    // bits.
                    ctx->SetS32(2, ctx->GetS32(3) + 1);
                    ctx->SetU64(2, ctx->GetU64(2) & 65535);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                // The index is compared with the count as unsigned values.
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(6) ? 1 : 0));
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (more);
        }
        // A result of 0 means the value was not found, because found positions start at 1 for any
        // count under 65536.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Masks register 2 to its low 16 bits and then runs sub_00252D50 directly, without a return of
    /// its own.
    /// </summary>
    public static void sub_00252D48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252D48, ctx, ram))
            return;

        ctx->SetU64(2, ctx->GetU64(2) & 65535);

        sub_00252D50(ctx, ram);
    }

    /// <summary>
    /// Calls sub_0020BE20 once for each index from 1 to the count in the global word at
    /// 4784128+10172, passing register 4's incoming value as the first argument and the index as
    /// the second.
    /// </summary>
    public static void sub_00252D50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252D50, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) - 64);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // The counter and the argument are kept in callee-saved registers 16 and 17, which
        // sub_0020BE20 must preserve.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10172));
        // Register 18 keeps the global base so the count can be read again after each call.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        var isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (!isEmpty)
        {
            // With a count of 3 the calls receive 1, 2 and 3, and the loop ends when 3 < 3 fails.
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            bool more;
            do
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2436492ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0020BE20(ctx, ram);
                // Because the count is read again after each call, a callee that changes it
                // changes how many calls are made.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 10172));
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
            } while (more);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the pointer at slot a1-1 of the array pointed to by offset 312 of the object in
    /// register 4, and returns 1 if that entry's word 8 is nonzero, or 0 if it is zero.
    /// </summary>
    public static void sub_00252DB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252DB8, ctx, ram))
            return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 312));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
        // 4294967292 wraps to -4 in 32-bit address math, so index 1 reads the first slot and index
        // 3 reads base+8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967292));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        // An unsigned test of 0 < x is true exactly when x is nonzero.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises sp by 80 before running sub_00252DE0. That routine's 336-byte frame therefore sits 80
    /// bytes higher, and sp ends up 80 bytes above its entry value after the return.
    /// </summary>
    public static void sub_00252DD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252DD8, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + 80);

        sub_00252DE0(ctx, ram);
    }

    /// <summary>
    /// Makes an indirect call on the object found at a global word, then passes the call's result
    /// and a stack buffer at sp through sub_00262B80, sub_00262BE0 and sub_00262D98. The buffer is
    /// used together with the caller's third argument, and finally the caller's second argument is
    /// passed to sub_00262BE0 with that same third argument.
    /// </summary>
    public static void sub_00252DE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252DE0, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) - 336);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(17));
        // The incoming registers 6 and 5 are kept in registers 17 and 18 so they survive the
        // calls.
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // 4294966704 wraps to -592, so the object pointer is read from the word at 4849664-592.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966704));
        // Word 32 of the object points to a table. A signed 16-bit value at offset 56 of that
        // table is added to the object pointer to form the first argument, and the word at offset
        // 60 is the call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        var target = ctx->GetU32(2);
        ctx->SetU64(31, 2436632ul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // OR with 8 gives sp+8 only when bit 3 of sp is clear.
        ctx->SetU64(5, ctx->GetU64(29) | 8);
        // Register 16 keeps the indirect call's return value for the next call.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2436652ul);
        // 260 is the third argument, while the region from sp up to the saved return address at
        // sp+272 is 272 bytes.
        ctx->SetS32(6, 260);
        sub_00262B80(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2436668ul);
        // Both calls to sub_00262BE0 get -1 as their third argument.
        ctx->SetS32(6, -1);
        sub_00262BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2436680ul);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00262D98(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 2436696ul);
        ctx->SetS32(6, -1);
        sub_00262BE0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetS32(29, ctx->GetS32(29) + 336);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises sp by 32 before running sub_00252E78, so sp ends up 32 bytes above its entry value
    /// after that routine returns.
    /// </summary>
    public static void sub_00252E70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252E70, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + 32);

        sub_00252E78(ctx, ram);
    }

    /// <summary>
    /// Adds the 16-byte record {register 5, 6, 7, 8} to the table at offsets 288 and 292 of
    /// register 4's object, unless a record whose first word equals register 5 is already there. It
    /// returns 0 for such a duplicate and 1 after adding the record.
    /// </summary>
    public static void sub_00252E78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252E78, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) - 32);
        // Register 10 keeps the object pointer, because register 4 is reused for the end pointer.
        ctx->SetU64(10, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 292));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 288));
        // As unsigned pointers, begin < end means the table holds at least one record.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        var found = false;
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // The key is written as word 0 of the record being built at sp on every path that can
            // still add a record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(5));
        }
        else
        {
            ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
            while (true)
            {
                var matches = ctx->GetU64(2) == ctx->GetU64(5);
                // The cursor moves 16 bytes before the match is acted on, and the search stops at
                // the first equal key.
                ctx->SetS32(3, ctx->GetS32(3) + 16);
                if (matches)
                {
                    found = true;
                    break;
                }
                // The search ends without a match once the cursor reaches the end pointer.
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(9) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
            }
            if (!found)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(5));
        }
        if (found)
        {
            // A duplicate key leaves the table untouched and returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Register 4 points to a header of three words at offsets 288, 292 and 296, and the
            // end pointer is compared with the word at 296.
            ctx->SetS32(4, ctx->GetS32(10) + 288);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(8));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
            // If end is below that limit, the record is copied to the old end and the end pointer
            // moves up by 16. For example, with end 0x100 and limit 0x120 the record goes to 0x100
            // and end becomes 0x110.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 292));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 292, ctx->GetU32(2));
                // Each LoadDoubleLeft/LoadDoubleRight pair moves 8 bytes at any alignment, and two
                // pairs move the whole 16-byte record.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 15);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 8);
            }
            else
            {
                // When end has reached the limit, sub_00241E90 receives the header address, the
                // current end and the record at sp.
                ctx->SetU64(31, 2436900ul);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00241E90(ctx, ram);
            }
            // Both ways of adding the record return 1.
            ctx->SetS32(2, 1);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Finds the first record in the table at offsets 288 and 292 whose key equals register 5. If
    /// that record's second word is nonzero, it calls the address in that word with registers 6 and
    /// 7 as its arguments. A record added by sub_00252E78(obj, 7, h, …) makes sub_00252F38(obj, 7,
    /// x, y) call h(x, y).
    /// </summary>
    public static void sub_00252F38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00252F38, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) - 32);
        // Register 8 marks whether a match was copied to sp.
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 288));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 292));
        // The 16-byte record at sp is zeroed first, so the handler word reads 0 when no match is
        // found.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        var isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(0));
        if (!isEmpty)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
            // The first record is tested before the loop, which then steps forward one record at a
            // time.
            if (ctx->GetU64(2) == ctx->GetU64(5))
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
                ctx->SetS32(8, 1);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 292));
                while (true)
                {
                    // The cursor moves 16 bytes and is checked against the end pointer, which is
                    // read again on each pass.
                    ctx->SetS32(3, ctx->GetS32(3) + 16);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                    if (ctx->GetU64(2) == ctx->GetU64(5))
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 15);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 8);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(9) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(9) + 0);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(9) + 15);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(9) + 8);
                        ctx->SetS32(8, 1);
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 292));
                }
            }
        }
        var notFound = ctx->GetU64(8) == ctx->GetU64(0);
        // Register 2 gets the handler word; with no match or a zero handler it stays 0 and is the
        // routine's result.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        if (!notFound)
        {
            var noHandler = ctx->GetU64(2) == ctx->GetU64(0);
            // The caller's registers 6 and 7 become the handler's first two arguments, and the
            // record's last two words are not used here.
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            if (!noHandler)
            {
                var target = ctx->GetU32(2);
                ctx->SetU64(31, 2437112ul);
                ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
