/*
 * Four routines run against a guest CPU context and guest RAM. Each one enters through
 * RuntimeDispatcher.CheckEntry, builds a stack frame below register 29 that holds register 31, and
 * hands the restored value of register 31 to RuntimeDispatcher.OnReturn. Arguments arrive in
 * registers 4 and 5, and results leave in register 2. Two of the routines treat the words at
 * object offsets 84, 88 and 92 as the start, end and limit of an array of 72-byte records: one
 * appends a record, and the other removes the record at an index by shifting later records down.
 * The other two read a table pointer from an object and make indirect calls: one decrements a
 * counter and calls out when it reaches zero, and one performs a lookup before forwarding to
 * sub_001E60E0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// void FUN_001e1f70(void) @ 001e1f70
    /// Symbol: FUN_001e1f70 @ 001e1f70 (NameSource.DEFAULT)
    /// </summary>
    public static void sub_001E1F70(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this routine's own guest address in decimal form. When it returns
        // true, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(1974128u, ctx, ram)) return;

        // Reserves a 16-byte frame. Only the return address in register 31 is saved, at the base
        // of the frame.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 6 keeps the object pointer from register 4, because register 4 is rewritten
        // before the indirect call.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Decrements the 32-bit counter at offset 92 and stores it back. The zero test uses the
        // new value. For example, a count of 3 becomes 2 and is returned as is in register 2,
        // while a count of 1 becomes 0 and enters the branch below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 92u));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        var stillReferenced = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 92u, ctx->GetU32(2));

        if (!stillReferenced)
        {
            var isNull = (ctx->GetU64(6) == ctx->GetU64(0));
            // Register 5 = 3 is the second argument of the indirect call. It is set even when the
            // pointer is zero and the call is skipped.
            ctx->SetS32(5, 3);

            if (!isNull)
            {
                // The word at offset 0 is a table pointer. The halfword at table+96 is
                // sign-extended and added to the object pointer to form the call's first argument,
                // and the word at table+100 is the routine to call.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u));
                uint target = ctx->GetU32(3);
                // Register 31 is given the guest address that the indirect callee returns to.
                ctx->SetU64(31, 1974184ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }

            // On this path register 2 is forced to 0, whatever the callee left there.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        // Restores register 31 from the frame and pops the frame before returning through the
        // dispatcher.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// void FUN_001e1fb8(void) @ 001e1fb8
    /// Symbol: FUN_001e1fb8 @ 001e1fb8 (NameSource.DEFAULT)
    /// </summary>
    public static void sub_001E1FB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1974200u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 9 holds the container and register 4 its member at offset 84. The member's
        // words at +4 and +8 (object offsets 88 and 92) are the current end and the limit.
        ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(9) + 84);
        // Registers 6 and 8 both keep the source pointer passed in register 5. Register 8 is the
        // one that the copy advances.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        // Unsigned end < limit test. There is room for another record only when end is strictly
        // below the limit.
        ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL));
        var atCapacity = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));

        if (!atCapacity)
        {
            // Reads end again and uses it as the destination. It stores end+72 before copying, so
            // the stored end already covers the new record.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 88u));
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + 72);
            // Source and destination are both 8-byte aligned only when the low three bits of their
            // OR are zero. For example, source 0x1004 and destination 0x2008 give 0x300C & 7 = 4,
            // which takes the unaligned path.
            ctx->SetU64(2, ctx->GetU64(6) | ctx->GetU64(7));
            ctx->SetU64(2, ctx->GetU64(2) & 7UL);
            var aligned = (ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 88u, ctx->GetU32(3));

            if (!aligned)
            {
                // The loop stops when the source reaches source+64, so it runs exactly twice and
                // moves 32 bytes per pass. It uses left/right pair loads and stores, which accept
                // any alignment.
                ctx->SetS32(2, ctx->GetS32(6) + 64);
                bool more;
                do {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(8));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(8) + 15u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(8) + 8u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8) + 16u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(8) + 31u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(8) + 24u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(7) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(7));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(7) + 8u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(7) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(7) + 16u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(7) + 31u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(7) + 24u);
                    ctx->SetS32(8, ctx->GetS32(8) + 32);
                    more = !(ctx->GetU64(8) == ctx->GetU64(2));
                    ctx->SetS32(7, ctx->GetS32(7) + 32);
                } while (more);
            }
            else
            {
                // The same two 32-byte passes, using plain 64-bit loads and stores because both
                // pointers are 8-byte aligned.
                ctx->SetS32(2, ctx->GetS32(6) + 64);
                bool more;
                do {
                    ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(8)));
                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(8) + 8u));
                    ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(8) + 16u));
                    ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(8) + 24u));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7), ctx->GetU64(3));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU64(4));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 16u, ctx->GetU64(5));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 24u, ctx->GetU64(6));
                    ctx->SetS32(8, ctx->GetS32(8) + 32);
                    more = !(ctx->GetU64(8) == ctx->GetU64(2));
                    ctx->SetS32(7, ctx->GetS32(7) + 32);
                } while (more);
            }

            // On both paths, the last 8 bytes (source+64 to destination+64) are copied with a
            // left/right pair, completing 64 + 8 = 72 bytes.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(8) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(7));
        }
        else
        {
            // When end has reached the limit, sub_001D6388 is called with the member pointer in
            // register 4, the end in register 5 and the source in register 6, as set above.
            ctx->SetU64(31, 1974436ul);
            sub_001D6388(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Register 2 is set to 1 on both paths, overwriting anything sub_001D6388 left there.
        ctx->SetS32(2, 1);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// void FUN_001e20b8(void) @ 001e20b8
    /// Symbol: FUN_001e20b8 @ 001e20b8 (NameSource.DEFAULT)
    /// </summary>
    public static void sub_001E20B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1974456u, ctx, ram)) return;

        // A 48-byte frame saves the full 128-bit registers 16 and 17 and the return address,
        // because both registers are reused across the indirect call.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Register 16 holds the container and register 17 the index. A negative index (signed
        // 64-bit test) skips the count query and yields 0.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        var negative = ctx->GetS64(17) < 0L;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        var inRange = false;
        if (!negative)
        {
            // Queries the element count through the table at offset 0. The halfword at table+120
            // adjusts the object pointer, and the word at table+124 is the routine.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124u));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 1974504ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // The test signed index < count decides validity; for example, a count of 4 accepts
            // indices 0 to 3. Register 2 = 72 is the record size used by the multiply below.
            ctx->SetU64(2, ((ctx->GetS64(17) < ctx->GetS64(2)) ? 1UL : 0UL));
            inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 72);
        }

        if (!inRange)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Destination = start (offset 84) + index * 72. LO and HI receive the low and high
            // 32-bit halves of the product, as a multiply would leave them.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84u));
            long product = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
            ctx->LO = unchecked((ulong)((int)(product)));
            ctx->HI = unchecked((ulong)((int)(product >> 32)));
            ctx->SetS32(5, (int)product);
            ctx->SetS32(4, ctx->GetS32(16) + 84);
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
            // Register 3 points to the record after the removed one, and register 9 holds the end.
            // If that next record is at or beyond end (unsigned), nothing is shifted and register
            // 3 just reloads end.
            ctx->SetS32(3, ctx->GetS32(5) + 72);
            ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(9)) ? 1UL : 0UL));

            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            }
            else
            {
                // Shifts each following record down by 72 bytes, one record per pass. Example:
                // start 0x3000, index 2, end 0x3120. One record moves from 0x30D8 to 0x3090,
                // register 3 then equals end, and the loop stops.
                bool moreRecords;
                do {
                    ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(5));
                    ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(2) & 7UL);
                    // Alignment is retested for every record from the current source and
                    // destination.
                    var aligned = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));

                    if (!aligned)
                    {
                        // Advances the destination for the next record and saves the next source
                        // in register 8 before the inner loop, which moves 64 bytes in two 32-byte
                        // passes ending at source+64.
                        ctx->SetS32(5, ctx->GetS32(5) + 72);
                        ctx->SetS32(8, ctx->GetS32(3) + 72);
                        ctx->SetS32(2, ctx->GetS32(3) + 64);
                        bool more;
                        do {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(6) + 15u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(6) + 8u);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 11, ctx->GetU32(6) + 23u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 11, ctx->GetU32(6) + 16u);
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 12, ctx->GetU32(6) + 31u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 12, ctx->GetU32(6) + 24u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(7) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(7));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(7) + 15u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(7) + 8u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 11, ctx->GetU32(7) + 23u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 11, ctx->GetU32(7) + 16u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 12, ctx->GetU32(7) + 31u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 12, ctx->GetU32(7) + 24u);
                            ctx->SetS32(6, ctx->GetS32(6) + 32);
                            more = !(ctx->GetU64(6) == ctx->GetU64(2));
                            ctx->SetS32(7, ctx->GetS32(7) + 32);
                        } while (more);

                        // The next record becomes the source for the following pass.
                        ctx->SetU64(3, ctx->GetU64(8) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(5, ctx->GetS32(5) + 72);
                        ctx->SetS32(8, ctx->GetS32(3) + 72);
                        ctx->SetS32(2, ctx->GetS32(3) + 64);
                        bool more;
                        do {
                            ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6)));
                            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 8u));
                            ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 16u));
                            ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 24u));
                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7), ctx->GetU64(3));
                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU64(10));
                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 16u, ctx->GetU64(11));
                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(7) + 24u, ctx->GetU64(12));
                            ctx->SetS32(6, ctx->GetS32(6) + 32);
                            more = !(ctx->GetU64(6) == ctx->GetU64(2));
                            ctx->SetS32(7, ctx->GetS32(7) + 32);
                        } while (more);

                        ctx->SetU64(3, ctx->GetU64(8) + ctx->GetU64(0));
                    }

                    // Copies the record's final 8 bytes. The continue test compares the next
                    // source with end before the last store, and that store still completes.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7u);
                    moreRecords = !(ctx->GetU64(3) == ctx->GetU64(9));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(7));
                } while (moreRecords);

                // End is reloaded from memory after the shift.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            }

            ctx->SetS32(2, 1);
            // Shrinks the array by storing end - 72 and returns 1. On the path with no shift, this
            // leaves end pointing at the removed record.
            ctx->SetS32(3, ctx->GetS32(3) + -72);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(3));
        }

        // Restores registers 16 and 17 and the return address, then frees the 48-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// void FUN_001e2208(void) @ 001e2208
    /// Symbol: FUN_001e2208 @ 001e2208 (NameSource.DEFAULT)
    /// </summary>
    public static void sub_001E2208(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1974792u, ctx, ram)) return;

        // A 64-byte frame saves the full 128-bit registers 16 to 18 and the return address.
        // Register 17 keeps the second argument and register 18 the object.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1974828ul);
        ctx->SetS32(4, ctx->GetS32(18) + 76);
        // sub_0025C5E0 receives the object's member at offset 76 in register 4. Its register 2 is
        // not read afterwards.
        sub_0025C5E0(ctx, ram);
        ctx->SetS32(3, 5308416);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        ctx->SetU64(31, 1974844ul);
        // The word read lies below the constant in register 3, because adding the large unsigned
        // offset wraps in 32-bit arithmetic. That word is the first argument of sub_0021D8E8, and
        // the word at the second argument's offset 0 is the second.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944412u));
        sub_0021D8E8(ctx, ram);
        // The result of sub_0021D8E8 stays in register 16 as the target of both indirect calls.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // Register 5 becomes a 32-bit constant built from an upper and a lower half. It is passed
        // to the lookup with the signed halfword at the second argument's offset 4 and a zero in
        // register 7.
        ctx->SetS32(5, 1397489664);
        // For this target the table pointer sits at offset 12, not 0. The slot adjustment is at
        // table+128 and the routine at table+132.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetU64(5, ctx->GetU64(5) | 20308ul);
        ctx->SetS32(6, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 128u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132u));
        uint lookupTarget = ctx->GetU32(2);
        ctx->SetU64(31, 1974884ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(lookupTarget, ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // A nonzero lookup result counts as found and stays in register 5. Register 6 = object+4
        // is prepared for that path.
        var found = !(ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(18) + 4);

        if (found)
        {
            // Second indirect call through the same table, with its slot at table+160 and
            // table+164, taking the lookup result and object+4 as arguments.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 160u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164u));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 1974916ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // Reloads the halfword and rebuilds the constant instead of reading registers 5 to 7
            // after the call. It then calls sub_001E60E0 with object+84, the register-16 target,
            // the constant, the halfword and zero.
            ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u)));
            ctx->SetS32(6, 1397489664);
            ctx->SetS32(4, ctx->GetS32(18) + 84);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(6) | 20308ul);
            ctx->SetU64(31, 1974944ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001E60E0(ctx, ram);
            // Returns 1 only when sub_001E60E0 returned 0; any nonzero value gives 0.
            ctx->SetU64(2, ((ctx->GetU64(2) < 1UL) ? 1UL : 0UL));
        }
        else
        {
            // A zero lookup result returns 0 without further calls.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        // Restores registers 16 to 18 and the return address from their frame slots and frees the
        // 64 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
