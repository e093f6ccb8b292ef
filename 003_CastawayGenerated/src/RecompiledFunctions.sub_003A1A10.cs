/*
 * Walks a table of groups of typed records in emulated memory and rewrites each pointer field it
 * visits as an offset from a base address by subtracting that base. It rewrites inner fields first
 * and the pointers that lead to them last, and a zero pointer is left at zero. The table pointer
 * arrives in register 4, the base in register 5 and a third value in register 6. They are kept in
 * registers 20, 19 and 30 for the whole walk. Records of kind 1, 3 and 8 also pass their
 * still-absolute pointers to sub_00364EF0, with the base and the third value, before those
 * pointers are rewritten. Finally, any attachment at table offset 8 goes through sub_003A2580 and
 * possibly sub_003A2478, and that field is cleared.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Registers follow the MIPS convention of the emulated CPU: 29 is the stack pointer and 31 the
    /// return address. Registers 16 to 23 and 30 hold loop state across calls, so they are saved on
    /// entry and restored before returning.
    /// </summary>
    public static unsafe void sub_003A1A10(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check reports true, the function returns before building its
        // frame, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x003A1A10u, ctx, ram)) return;
        // Reserves a 0xB0-byte frame. Slot sp+0 holds the next group index, sp+0x10 holds the
        // return address, and sp+0x20 to sp+0xA0 hold the nine saved 128-bit registers.
        ctx->SetS32(29, (ctx->GetS32(29) - 0x000000B0));
        // Register 3 is the group index and starts at 0. Adding register 0 to itself gives zero,
        // and adding register 0 to another register is a plain copy.
        ctx->SetS64(3, ctx->GetS64(0) + ctx->GetS64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000070), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000060), ctx->GetVec(20));
        // Register 19 keeps the base. For example, with base 0x00100000 a stored 0x00123450
        // becomes 0x00023450.
        ctx->SetS64(19, ctx->GetS64(5) + ctx->GetS64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000020), ctx->GetVec(30));
        // Register 20 keeps the table pointer: +0 holds the group count, +4 the group array
        // pointer and +8 the attachment.
        ctx->SetS64(20, ctx->GetS64(4) + ctx->GetS64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x000000A0), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000090), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000080), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000050), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000040), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000030), ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x00000010), ctx->GetU64(31));
        // The group loop runs only for a positive signed count. A zero or negative count skips
        // straight to rewriting table+4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool isEmpty = ctx->GetS64(2) <= 0;
        // Register 30 is forwarded unchanged as register 6 to every sub_00364EF0 call.
        ctx->SetS64(30, ctx->GetS64(6) + ctx->GetS64(0));
        if (!isEmpty)
        {
            // Groups are 8 bytes apart, so group 3 sits at table[+4] + 24. A group holds its entry
            // count at +0 and a pointer to an array of 4-byte entry slots at +4.
            ctx->SetS32(16, ((int)ctx->GetU32(3) << 0x3));
            while (true)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000004));
                // The following-group index is parked at sp+0 because register 3 is reused for
                // addresses in the inner loop. It is read back at the end of the group.
                ctx->SetS32(3, (ctx->GetS32(3) + 0x00000001));
                // Register 23 keeps the group offset because the kind-3 branch overwrites register
                // 16 with a list pointer. Reloads after that branch go through register 23, and
                // register 16 is restored from it after each entry.
                ctx->SetS64(23, ctx->GetS64(16) + ctx->GetS64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                bool noEntries = ctx->GetS64(2) <= 0;
                // Register 17 is the entry index within the group.
                ctx->SetS64(17, ctx->GetS64(0) + ctx->GetS64(0));
                if (!noEntries)
                {
                    bool moreEntries;
                    do
                    {
                        // Register 4 holds table+4 here, read either above or at the bottom of the
                        // previous entry, so this recomputes the group address.
                        ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(4)));
                        ctx->SetS32(3, ((int)ctx->GetU32(17) << 0x2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004));
                        // Register 22 keeps the slot's byte offset (index times 4) so the object
                        // can be found again after calls.
                        ctx->SetS64(22, ctx->GetS64(3) + ctx->GetS64(0));
                        ctx->SetS32(2, 0x00000002);
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        // The object's kind is its first word. Kind 2 is tested first; then below
                        // 3, where only 1 acts; then 3 and 8. Any other kind, such as 0, 5 or a
                        // negative value, only gets its slot rewritten.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        bool isKind2 = ctx->GetS64(4) == ctx->GetS64(2);
                        // This is a signed comparison, so a negative kind counts as below 3.
                        ctx->SetS64(2, (ctx->GetS64(4) < 3 ? 1 : 0));
                        if (isKind2)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004));
                            // Every branch sets register 21 to the next entry index because
                            // register 17 may be reused by the kind-3 item loop.
                            ctx->SetS32(21, (ctx->GetS32(17) + 0x00000001));
                            // Kind 2 rewrites only its field at +4 and makes no call.
                            bool linkIsNull = ctx->GetS64(2) == 0;
                            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(19)));
                            if (!linkIsNull)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000004, ctx->GetU32(2));
                            }
                        }
                        else
                        {
                            bool isBelow3 = ctx->GetS64(2) != 0;
                            ctx->SetS32(2, 0x00000001);
                            if (isBelow3)
                            {
                                bool isKind1 = ctx->GetS64(4) == ctx->GetS64(2);
                                ctx->SetS32(21, (ctx->GetS32(17) + 0x00000001));
                                if (isKind1)
                                {
                                    // Kind 1 passes its field at +4, still absolute, as register 4
                                    // before that field is rewritten.
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004));
                                    ctx->SetS64(5, ctx->GetS64(19) + ctx->GetS64(0));
                                    // Register 31 is loaded with the resume address before each
                                    // call, as a jump-and-link would.
                                    ctx->SetU64(31, 0x003A1AE4ul);
                                    ctx->SetS64(6, ctx->GetS64(30) + ctx->GetS64(0));
                                    sub_00364EF0(ctx, ram);
                                    // The object is found again by walking table, group and slot
                                    // from memory instead of relying on registers 2 and 3, which a
                                    // call need not preserve. Register 16 still holds the group
                                    // offset on this path.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000004));
                                    ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004));
                                    ctx->SetS32(3, (ctx->GetS32(22) + ctx->GetS32(3)));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004));
                                    bool dataIsNull = ctx->GetS64(2) == 0;
                                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(19)));
                                    if (!dataIsNull)
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000004, ctx->GetU32(2));
                                    }
                                }
                            }
                            else
                            {
                                ctx->SetS32(2, 0x00000003);
                                bool isKind3 = ctx->GetS64(4) == ctx->GetS64(2);
                                ctx->SetS32(2, 0x00000008);
                                if (isKind3)
                                {
                                    // For kind 3, register 16 takes the list pointer at +0x3C. A
                                    // list holds its item count at +0 and its item array at +4,
                                    // with 12-byte items whose pointer is at +8.
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000003C));
                                    bool listIsNull = ctx->GetS64(16) == 0;
                                    ctx->SetS32(21, (ctx->GetS32(17) + 0x00000001));
                                    if (!listIsNull)
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        bool noItems = ctx->GetS64(2) <= 0;
                                        // Register 17 is reused as the item index; register 21
                                        // already holds the next entry index.
                                        ctx->SetS64(17, ctx->GetS64(0) + ctx->GetS64(0));
                                        if (!noItems)
                                        {
                                            // Register 18 is the item's byte offset, so item 2
                                            // starts 24 bytes into the array.
                                            ctx->SetS64(18, ctx->GetS64(0) + ctx->GetS64(0));
                                            bool moreItems;
                                            do
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004));
                                                ctx->SetS64(5, ctx->GetS64(19) + ctx->GetS64(0));
                                                ctx->SetS64(6, ctx->GetS64(30) + ctx->GetS64(0));
                                                ctx->SetS32(2, (ctx->GetS32(18) + ctx->GetS32(2)));
                                                ctx->SetU64(31, 0x003A1B90ul);
                                                // The item's +8 pointer goes to the call while still
                                                // absolute and is rewritten afterwards.
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000008));
                                                sub_00364EF0(ctx, ram);
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004));
                                                ctx->SetS32(3, (ctx->GetS32(18) + ctx->GetS32(2)));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008));
                                                bool itemIsNull = ctx->GetS64(2) == 0;
                                                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(19)));
                                                if (!itemIsNull)
                                                {
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000008, ctx->GetU32(2));
                                                }
                                                // The count is read again after each call, and the
                                                // loop goes on while the index is below it.
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                                ctx->SetS32(17, (ctx->GetS32(17) + 0x00000001));
                                                ctx->SetS64(2, (ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
                                                moreItems = ctx->GetS64(2) != 0;
                                                ctx->SetS32(18, (ctx->GetS32(18) + 0x0000000C));
                                            } while (moreItems);
                                        }
                                        // The item array pointer is rewritten only after every
                                        // item has been reached through it.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000004));
                                        bool itemsIsNull = ctx->GetS64(2) == 0;
                                        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(19)));
                                        if (!itemsIsNull)
                                        {
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000004, ctx->GetU32(2));
                                        }
                                    }
                                    // The object is reloaded via register 23 because register 16
                                    // now holds the list pointer, or zero.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000004));
                                    ctx->SetS32(2, (ctx->GetS32(23) + ctx->GetS32(2)));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004));
                                    ctx->SetS32(3, (ctx->GetS32(22) + ctx->GetS32(3)));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000034));
                                    bool field34IsNull = ctx->GetS64(2) == 0;
                                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(19)));
                                    if (!field34IsNull)
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000034, ctx->GetU32(2));
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000004));
                                    ctx->SetS32(2, (ctx->GetS32(23) + ctx->GetS32(2)));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004));
                                    ctx->SetS32(3, (ctx->GetS32(22) + ctx->GetS32(3)));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                    // The list pointer at +0x3C is rewritten last, after the
                                    // list's own contents.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000003C));
                                    bool field3CIsNull = ctx->GetS64(2) == 0;
                                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(19)));
                                    if (!field3CIsNull)
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0000003C, ctx->GetU32(2));
                                    }
                                }
                                else
                                {
                                    bool isKind8 = ctx->GetS64(4) == ctx->GetS64(2);
                                    ctx->SetS32(21, (ctx->GetS32(17) + 0x00000001));
                                    if (isKind8)
                                    {
                                        // Kind 8 passes its field at +8 to the call, then rewrites
                                        // it.
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008));
                                        ctx->SetS64(5, ctx->GetS64(19) + ctx->GetS64(0));
                                        ctx->SetU64(31, 0x003A1B10ul);
                                        ctx->SetS64(6, ctx->GetS64(30) + ctx->GetS64(0));
                                        sub_00364EF0(ctx, ram);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000004));
                                        ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004));
                                        ctx->SetS32(3, (ctx->GetS32(22) + ctx->GetS32(3)));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008));
                                        bool bufferIsNull = ctx->GetS64(2) == 0;
                                        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(19)));
                                        if (!bufferIsNull)
                                        {
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000008, ctx->GetU32(2));
                                        }
                                        // The object is reloaded through register 16, which this
                                        // branch leaves intact.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000004));
                                        ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004));
                                        ctx->SetS32(2, (ctx->GetS32(22) + ctx->GetS32(2)));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004));
                                        // A negative value at +4 is replaced by its negation, so
                                        // -5 becomes 5; zero and positive values stay.
                                        bool isPositive = ctx->GetS64(2) >= 0;
                                        ctx->SetS32(21, (ctx->GetS32(17) + 0x00000001));
                                        if (!isPositive)
                                        {
                                            ctx->SetS32(2, (ctx->GetS32(0) - ctx->GetS32(2)));
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000004, ctx->GetU32(2));
                                        }
                                    }
                                }
                            }
                        }
                        // The slot holding the object pointer is rewritten after the object's
                        // fields, since those fields were reached through it.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000004));
                        ctx->SetS32(2, (ctx->GetS32(23) + ctx->GetS32(2)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004));
                        ctx->SetS32(3, (ctx->GetS32(22) + ctx->GetS32(3)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        bool entryIsNull = ctx->GetS64(2) == 0;
                        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(19)));
                        if (!entryIsNull)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000004));
                        // The entry loop advances to register 21 and continues while it is below
                        // the group count, which is read again. A count of 3 visits entries 0, 1
                        // and 2.
                        ctx->SetS64(17, (ctx->GetS64(21) + ctx->GetS64(0)));
                        ctx->SetS32(3, (ctx->GetS32(23) + ctx->GetS32(4)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS64(2, (ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
                        moreEntries = ctx->GetS64(2) != 0;
                        // Restores the group offset that the kind-3 branch may have overwritten.
                        ctx->SetS64(16, ctx->GetS64(23) + ctx->GetS64(0));
                    } while (moreEntries);
                }
                // The group's entry array pointer is rewritten once all its entries are done.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000004));
                ctx->SetS32(3, (ctx->GetS32(23) + ctx->GetS32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004));
                bool groupIsNull = ctx->GetS64(2) == 0;
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(19)));
                if (!groupIsNull)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000004, ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                // Reads back the index saved at sp+0. With 2 groups, the loop stops after group 1
                // because 2 < 2 is false.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS64(2, (ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetS64(2) == 0) break;
                ctx->SetS32(16, ((int)ctx->GetU32(3) << 0x3));
            }
        }
        // The group array pointer at table+4 is rewritten last, and this also runs when the count
        // was zero or negative.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000004));
        bool tableIsNull = ctx->GetS64(2) == 0;
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(19)));
        if (!tableIsNull)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x00000004, ctx->GetU32(2));
        }
        // The attachment at table+8 is only processed when it is nonzero. Register 16 is restored
        // from its save slot here.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000008));
        bool noAttachment = ctx->GetS64(4) == 0;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000A0));
        if (!noAttachment)
        {
            ctx->SetU64(31, 0x003A1CB8ul);
            // sub_003A2580 receives the attachment in register 4.
            sub_003A2580(ctx, ram);
            // The field is read again after the call, and sub_003A2478 runs only if it is still
            // nonzero, with 3 in register 5.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x00000008));
            if (ctx->GetS64(4) != 0)
            {
                ctx->SetU64(31, 0x003A1CCCul);
                ctx->SetS32(5, 0x00000003);
                sub_003A2478(ctx, ram);
            }
            // table+8 is set to zero whether one or both calls ran.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x00000008, ctx->GetU32(0));
            // Register 16 is restored again after the calls.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000A0));
        }
        // Saved registers and the return address come back from the frame, and the frame is
        // released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000010));
        ctx->SetS32(29, (ctx->GetS32(29) + 0x000000B0));
        // Control continues at the return address restored from sp+0x10.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
