/*
 * Three methods work on the register context and byte RAM passed in. Each walks a range of 32-bit
 * entry pointers whose begin and end words sit at a holder address. Each calls through per-object
 * tables of 8-byte slots via RuntimeDispatcher.CallIndirect: a signed 16-bit adjustment is added
 * to the object pointer to form register 4, followed by a 32-bit target. sub_00205928 counts
 * entries that pass a table check and a nested search, then hands that count to a final table call
 * on its second argument. sub_00205AA0 returns how many entries report a state from 1 to 7, and
 * sub_00205BE0 finds the entry matching an id and fills a record from it. Each reserves a frame
 * through register 29, saves what it uses plus register 31, sets register 31 before every call so
 * the callee can pass it to OnReturn, and restores everything before its own OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the range holder in register 4 and an object in register 5. An entry is examined only
    /// if it is non-null, its slot at +104/+108 returns zero and its 16-bit field at +188 is
    /// nonzero. For such an entry, the method walks the object's indexed items, looks each item's
    /// key up in the same range and asks sub_00202058 about the pair. The entry is counted once
    /// when that call returns 6 through 9, and the final count goes to the object's slot at +280 in
    /// register 5.
    /// </summary>
    public static unsafe void sub_00205928(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns at once without touching the frame or
        // any register.
        if (RuntimeDispatcher.CheckEntry(0x205928u, ctx, ram)) return;
        // Reserves 112 bytes; the saves below fill offsets 0 to 111, and the restores at the end
        // read the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // Register 16 keeps the object and register 19 the range holder across every call below,
        // because registers 4 and 5 are reused for arguments.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 3 is the range begin and register 2 the end. Equal values mean no entries; the
        // count in register 20 then stays zero, but the final slot call still runs.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        var rangeEmpty = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        if (!rangeEmpty)
        {
            // Slots may hold zero, and a zero entry skips straight to advancing.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            while (true)
            {
                var entryNull = ctx->GetU64(17) == ctx->GetU64(0);
                // Register 21 keeps the next slot address, because register 3 is overwritten by
                // the table reads inside the body.
                ctx->SetS32(21, ctx->GetS32(3) + 4);
                if (!entryNull)
                {
                    // The object's first word is its table. The slot at +104/+108 gets the
                    // adjusted object in register 4 and the entry's word at +8 in register 5, and
                    // any nonzero result skips the entry.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u));
                    var checkTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 2120072ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

                    RuntimeDispatcher.CallIndirect(checkTarget, ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // A zero 16-bit field at entry+188 also skips the entry without looking at
                        // any item.
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 188u));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            // Register 18 is the item index and starts at zero.
                            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                            while (true)
                            {
                                // The item count is re-asked from the slot at +64/+68 on each pass
                                // rather than cached. The signed compare ends the loop once the
                                // index reaches the count, and a count of zero or below ends it at
                                // once.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
                                var countTarget = ctx->GetU32(2);
                                ctx->SetU64(31, 2120260ul);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

                                RuntimeDispatcher.CallIndirect(countTarget, ctx, ram);
                                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                // The slot at +72/+76 gets the index in register 5 and returns an
                                // address whose first word is the key to look up. A zero key
                                // leaves register 4 zero and just moves to the next index.
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                                var indexTarget = ctx->GetU32(2);
                                ctx->SetU64(31, 2120124ul);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

                                RuntimeDispatcher.CallIndirect(indexTarget, ctx, ram);
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                if (!(ctx->GetU64(6) == ctx->GetU64(0)))
                                {
                                    // This is a linear search of the same range for the first
                                    // non-null entry whose word at +8 equals the key. Register 4
                                    // starts at zero and is set only once, so later matches do not
                                    // replace the first. Example: slots [null, A(+8=5), B(+8=5)]
                                    // with key 5 yield A.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                                    var searchEmpty = ctx->GetU64(5) == ctx->GetU64(2);
                                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!searchEmpty)
                                    {
                                        // Register 7 holds the end as the stop address, and the
                                        // cursor runs all the way to it even after a match.
                                        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                        while (true)
                                        {
                                            if (ctx->GetU64(3) == ctx->GetU64(0))
                                            {
                                                ctx->SetS32(5, ctx->GetS32(5) + 4);
                                            }
                                            else
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                                                if (ctx->GetU64(2) == ctx->GetU64(6) && ctx->GetU64(4) == 0)
                                                {
                                                    ctx->SetU64(4, ctx->GetU64(3));
                                                }
                                                ctx->SetS32(5, ctx->GetS32(5) + 4);
                                            }
                                            if (ctx->GetU64(5) == ctx->GetU64(7))
                                            {
                                                break;
                                            }
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                        }
                                    }
                                }
                                else
                                {
                                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                                // No match moves to the next index. A match calls sub_00202058
                                // with the found entry in register 4 and the current outer entry
                                // in register 5.
                                if (ctx->GetU64(4) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                                }
                                else
                                {
                                    ctx->SetU64(31, 2120216ul);
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_00202058(ctx, ram);
                                    // Subtracting 6 and testing unsigned below 4 accepts only
                                    // results 6 to 9. For example, 7 gives 1 and is counted, while
                                    // 5 wraps to a large value and 10 gives 4, so both are
                                    // rejected.
                                    ctx->SetS32(2, ctx->GetS32(2) + -6);
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 4ul ? 1 : 0));
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                                    }
                                    else
                                    {
                                        // An accepted result counts this outer entry and leaves
                                        // the item loop, so one entry adds at most 1.
                                        ctx->SetS32(20, ctx->GetS32(20) + 1);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // The end is re-read from the holder on every pass, so an end changed by the calls
                // above is seen here. The loop stops when the saved next slot equals it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                ctx->SetU64(3, ctx->GetU64(21) + ctx->GetU64(0));
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            }
        }
        // The object's slot at +280/+284 receives the count in register 5, and it runs even when
        // the range is empty.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 280u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 284u));
        var finishTarget = ctx->GetU32(3);
        ctx->SetU64(31, 2120312ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

        RuntimeDispatcher.CallIndirect(finishTarget, ctx, ram);
        // Restores mirror the prologue, and register 2 is left as the final slot call returned it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the range holder in register 4 and returns in register 2 how many entries pass two
    /// tests. First, the handle at entry+12 must be nonzero and sub_002455B8 must return nonzero
    /// for it. Second, the item chosen for the entry must report a value from 1 to 7 through its
    /// slot at +168/+172.
    /// </summary>
    public static unsafe void sub_00205AA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x205AA0u, ctx, ram)) return;
        // Reserves 160 bytes and saves registers 16 to 23, 30 and 31. The loop keeps the holder in
        // 23, the next slot in 30 and the count in 22 across all calls.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
        // The begin/end layout is the same as in the first method, and an empty range returns
        // zero.
        var rangeEmpty = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        if (!rangeEmpty)
        {
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            while (true)
            {
                var entryNull = ctx->GetU64(19) == ctx->GetU64(0);
                ctx->SetS32(30, ctx->GetS32(3) + 4);
                if (!entryNull)
                {
                    // A zero handle at entry+12 leaves register 2 zero, so the entry counts as
                    // inactive without calling sub_002455B8.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                    var noHandle = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!noHandle)
                    {
                        ctx->SetU64(31, 2120452ul);
                        sub_002455B8(ctx, ram);
                        // The unsigned test 0 < result turns any nonzero result into 1 and zero
                        // into 0.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
                    }
                    var inactive = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 2 is loaded with 0x510000 before the branch, and on the active path
                    // it becomes the base kept in register 21.
                    ctx->SetS32(2, (int)0x510000u);
                    if (!inactive)
                    {
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        // Adding 4294944428 wraps in 32-bit address arithmetic, so the word read
                        // lies below 0x510000. That word goes to sub_002518A8 as register 4, and
                        // it is re-read before each sub_002518C0 call.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
                        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2120484ul);
                        // Register 20 is set to the current count plus one before any call, so
                        // accepting the entry later only has to copy it into register 22.
                        ctx->SetS32(20, ctx->GetS32(22) + 1);
                        sub_002518A8(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        // The compare is signed, so a count of zero or less skips the search and
                        // leaves register 5 zero.
                        var noItems = ctx->GetS64(18) <= 0L;
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!noItems)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944428u));
                            while (true)
                            {
                                // sub_002518C0 gets the index in register 5 and returns an item.
                                // That item's slot at +104/+108 is then called with the entry's
                                // word at +8, and the first item giving nonzero is chosen.
                                ctx->SetU64(31, 2120512ul);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_002518C0(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u));
                                var matchTarget = ctx->GetU32(2);
                                ctx->SetU64(31, 2120540ul);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

                                RuntimeDispatcher.CallIndirect(matchTarget, ctx, ram);
                                var matched = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                if (matched)
                                {
                                    break;
                                }
                                // Reaching the count without a match sets register 5 to zero
                                // before leaving the loop.
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                                ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(18) ? 1 : 0));
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    break;
                                }
                                // The global word is re-read because register 4 was replaced by
                                // the adjusted item pointer for the table call.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944428u));
                            }
                        }
                        // The chosen item's slot at +168/+172 returns a value; subtracting 1 and
                        // testing 6 < value unsigned accepts only 1 to 7. Example: 3 becomes 2 and
                        // 6 < 2 fails, so register 22 takes register 20. By contrast, 0 wraps to a
                        // large value and 8 becomes 7, and both are rejected.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172u));
                        var stateTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 2120588ul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));

                        RuntimeDispatcher.CallIndirect(stateTarget, ctx, ram);
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetS32(3, 6);
                        ctx->SetU64(3, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0));
                        if (ctx->GetU64(3) == 0) ctx->SetU64(22, ctx->GetU64(20));
                    }
                }
                // Advances as in the first method, comparing the re-read end with the next slot
                // saved in register 30.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            }
        }
        // The count becomes the return value in register 2 before the registers are restored.
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4, an id in register 5 and a record address in register 6. It
    /// searches the range whose begin and end sit at object+176 and object+180 for the entry whose
    /// slot at +168/+172 returns the id. On a match it fills record fields from that entry and
    /// returns 1; otherwise it returns 0.
    /// </summary>
    public static unsafe void sub_00205BE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x205BE0u, ctx, ram)) return;
        // The 880-byte frame holds two work buffers, one at the stack pointer and one at +528,
        // below the saved registers at +800 to +879.
        ctx->SetS32(29, ctx->GetS32(29) + -880);
        // Register 3 points at the holder inside the object, so the begin is read at +176 and the
        // end at +180.
        ctx->SetS32(3, ctx->GetS32(4) + 176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 832u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 816u, ctx->GetVec(19));
        // Register 18 keeps the record and register 19 the sought id across all later calls.
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 864u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 848u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 800u, ctx->GetU64(31));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        var rangeEmpty = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        if (!rangeEmpty)
        {
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                // Each entry's slot at +168/+172 is called with the adjusted entry pointer, and
                // its register 2 result is compared with the id in full 64 bits.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172u));
                var idTarget = ctx->GetU32(2);
                ctx->SetU64(31, 2120748ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));

                RuntimeDispatcher.CallIndirect(idTarget, ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(19))
                {
                    // On a match, register 17 is reloaded from the current slot, since until now
                    // it held the holder address.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    break;
                }
                // Register 17 still points at the holder here, so the end is re-read on each pass,
                // and reaching it clears register 17 to mean not found.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    break;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        else
        {
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        }
        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
        {
            // sub_002631B0 is called with the stack pointer, the stack pointer plus 8 and 256. The
            // entry's slot at +144/+148 then gets the buffer at the stack pointer in register 5.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(29) + 8);
            ctx->SetU64(31, 2120804ul);
            ctx->SetS32(6, 256);
            sub_002631B0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148u));
            var nameTarget = ctx->GetU32(2);
            ctx->SetU64(31, 2120828ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));

            RuntimeDispatcher.CallIndirect(nameTarget, ctx, ram);
            ctx->SetU64(31, 2120836ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // sub_00263310 is given that buffer, and its result is kept in register 16 to be
            // passed on as register 5.
            sub_00263310(ctx, ram);
            // The second buffer at +528 goes through sub_002631B0 with 128, then through
            // sub_00263210 with register 16's result and -1. Finally it goes to sub_002633D8 with
            // the record as register 4.
            ctx->SetS32(4, ctx->GetS32(29) + 528);
            ctx->SetS32(5, ctx->GetS32(29) + 536);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2120856ul);
            ctx->SetS32(6, 128);
            sub_002631B0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 528);
            ctx->SetS32(6, -1);
            ctx->SetU64(31, 2120872ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00263210(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(29) + 528);
            ctx->SetU64(31, 2120884ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002633D8(ctx, ram);
            // Three entry slots are called in turn and each result is stored in the record:
            // +264/+268 into record+264, +184/+188 into record+272, and +272/+276 into record+268.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 264u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 268u));
            var firstFieldTarget = ctx->GetU32(2);
            ctx->SetU64(31, 2120904ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));

            RuntimeDispatcher.CallIndirect(firstFieldTarget, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 264u, ctx->GetU32(2));
            // record+268 is zeroed here, so it reads as zero during the next two calls; its final
            // value comes from the third slot.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 268u, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188u));
            var secondFieldTarget = ctx->GetU32(2);
            ctx->SetU64(31, 2120932ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));

            RuntimeDispatcher.CallIndirect(secondFieldTarget, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 272u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 272u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 276u));
            var thirdFieldTarget = ctx->GetU32(2);
            ctx->SetU64(31, 2120956ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));

            RuntimeDispatcher.CallIndirect(thirdFieldTarget, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 268u, ctx->GetU32(2));
            // Register 2 is 1 on a match and zero otherwise, and when nothing matches the record
            // is not written.
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // The restores read back the prologue offsets, and the full 880 bytes are released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 864u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 848u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 832u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 816u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 800u));
        ctx->SetS32(29, ctx->GetS32(29) + 880);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
