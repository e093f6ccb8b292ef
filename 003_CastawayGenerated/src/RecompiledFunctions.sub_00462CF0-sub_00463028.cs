/*
 * Keeps a table at register 4 of 12-byte slots starting at offset 12, ordered by each slot's
 * second word, with the word at offset 8 holding the index of the last occupied slot. Each slot
 * holds an id taken from a global counter, a sort key and a flag word. sub_00462CF0 inserts a slot
 * and returns its id, and sub_00462E08 removes the slot whose index sub_004630F8 returns for a
 * value. sub_00462F80 and sub_00462FD0 set or clear bits in that slot's flag word. sub_00462EE8
 * and sub_00462F38 first build the mask with sub_00463028, which ORs together the second words of
 * a run of 8-byte records whose first word matches a key.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
#pragma warning disable CS0162

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inserts a slot with register 7 as sort key and register 5 as flag word into the table at
    /// register 4. Register 2 returns the new id, or 0 when the last index is already 31 or more.
    /// </summary>
    public static void sub_00462CF0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports the entry as handled, the whole body is
        // skipped, including the frame setup, and nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x462CF0, ctx, ram)) return;
        // Opens a 64-byte frame at register 29. Registers 16 to 18 are saved as 128-bit values and
        // register 31 as 64 bits, at the offsets read back before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // Adding register 0, which the code reads as zero, copies a value. Table, key and flag
        // word move into registers 16, 18 and 17 here so they survive the calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // The preliminary call gets the word at offset 512 as its first argument and bit 1 of the
        // word at offset 4 as its second. The shift by 1 and the mask with 1 isolate that bit.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512));
        ctx->SetS32(5, ctx->GetS32(5) >> 1);
        ctx->SetU64(31, 0x462D24);
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        sub_00458CF0(ctx, ram);
        // Register 4 is the last occupied index. Only a value below 31 allows an insert, so the
        // highest slot ever written is 31 and the table holds 32 slots.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 31 ? 1 : 0));
        bool full = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        if (!full)
        {
            // The 12-byte stride turns an index into a byte offset. As a side effect the product's
            // low and high halves are also placed in LO and HI.
            ctx->SetS32(2, 12);
            { long product = (long)ctx->GetS32(6) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32); ctx->SetS32(8, (int)product); }
            ctx->SetS32(4, 4849664);
            // A global word at a fixed address is incremented. Its new value becomes both the id
            // stored in the slot and the function's return value.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16792));
            ctx->SetS32(3, ctx->GetS32(16) + 16);
            ctx->SetU64(10, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(9, ctx->GetS32(16) + 12);
            ctx->SetS32(7, ctx->GetS32(2) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16792, ctx->GetU32(7));
            // Reads the key of the last slot. If the new key is not smaller (unsigned comparison),
            // the new slot goes straight after it with no shifting, so equal keys keep their
            // arrival order.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(2) ? 1 : 0));
            bool inPlace = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(16) + 20);
            if (!inPlace)
            {
                // A negative last index means the table is empty. The shift is skipped and the
                // insert lands in slot 0: with last -1, (-1 + 1) * 12 = 0.
                bool negative = ctx->GetS64(6) < 0;
                ctx->SetS32(2, ctx->GetS32(8) + 24);
                if (!negative)
                {
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(16));
                    bool stop;
                    do
                    {
                        // Moves slot r6 up one place: the unaligned left/right pair copies its
                        // first 8 bytes, and a separate word copy moves the flags. Example: last 2
                        // with keys 10, 20, 30 and new key 15 shifts slots 2 and 1, stops at slot
                        // 0 and inserts at slot 1.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 4294967291);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 4294967284);
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(8));
                        ctx->SetS32(3, ctx->GetS32(3) + -12);
                        ctx->SetS32(4, ctx->GetS32(4) + -12);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(2) ? 1 : 0));
                        stop = ctx->GetU64(2) == ctx->GetU64(0);
                        // The loop ends once the key at the decremented r6 is not above the new
                        // key, or r6 drops below 0. Either way, r6 + 1 is the free slot.
                        ctx->SetS32(6, ctx->GetS32(6) + -1);
                    } while (!stop && !(ctx->GetS64(6) < 0));
                }
            }
            // Fills slot r6 + 1 with the id from register 7, the flags from register 18 and the
            // key from register 17.
            ctx->SetS32(2, 12);
            ctx->SetS32(4, ctx->GetS32(6) + 1);
            { long product = (long)ctx->GetS32(4) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32); ctx->SetS32(4, (int)product); }
            ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(9) + ctx->GetS32(4));
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(7));
            ctx->SetS32(4, ctx->GetS32(10) + ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(17));
            // The last index is raised only after the slot is fully written.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        }
        else
        {
            // Full table: returns 0 without touching the counter, the slots or the last index,
            // although the preliminary call has already run.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores the saved registers and return address from the same offsets, then pops the
        // frame before handing control to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Removes one slot from the table at register 4, at the index sub_004630F8 gives for register
    /// 5. Later slots shift down, the vacated last slot is zeroed and the last index drops by one.
    /// A negative index changes nothing.
    /// </summary>
    public static void sub_00462E08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x462E08, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Makes the same preliminary call as the insert, with the word at offset 512 and bit 1 of
        // the word at offset 4.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 512));
        ctx->SetS32(5, ctx->GetS32(5) >> 1);
        ctx->SetU64(31, 0x462E34);
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        sub_00458CF0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x462E40);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_004630F8 receives the table and the value, and its result in register 2 is used as a
        // slot index. A negative index skips everything below.
        sub_004630F8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool negative = ctx->GetS64(5) < 0;
        ctx->SetS32(6, ctx->GetS32(17) + 12);
        if (!negative)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetS32(4, ctx->GetS32(17) + 20);
            // Only an index below the last index needs shifting. An index equal to it falls
            // straight through to the clearing step.
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
            bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, ctx->GetS32(17) + 16);
            if (!atEnd)
            {
                ctx->SetS32(2, 12);
                { long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32); ctx->SetS32(2, (int)product); }
                ctx->SetS32(2, ctx->GetS32(2) + 12);
                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(17));
                bool more;
                do
                {
                    // Copies slot i + 1 down to slot i and re-reads the last index from memory on
                    // each pass. Example: removing index 1 with last 3 moves slot 2 to 1 and slot
                    // 3 to 2, clears slot 3 and sets last to 2.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 19);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 12);
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(8));
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 12);
                } while (more);
            }
            // Zeros the id, key and flags of slot r5, which after the loop is the old last slot.
            ctx->SetS32(3, 12);
            { long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32); ctx->SetS32(3, (int)product); }
            ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(3));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
            // Lowers the last index by one, so the next insert reuses the cleared slot.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 48 and falls into sub_00462EE8, which lowers it by 48 on entry and
    /// raises it by 48 on exit. Its saves therefore land at the entry value of register 29, which
    /// is left 48 higher on return.
    /// </summary>
    public static void sub_00462EE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x462EE0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_00462EE8(ctx, ram);
    }

    /// <summary>
    /// Builds a mask with sub_00463028 from the table and the key in register 6. It then has
    /// sub_00462F80 OR the mask into the flag word of the slot found for register 5.
    /// </summary>
    public static void sub_00462EE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x462EE8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x462F08);
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        // Table and value are kept in registers 16 and 17 across this call so they can be passed
        // on. Its result in register 2 becomes the mask argument in register 6.
        sub_00463028(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x462F18);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00462F80(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works like sub_00462EE0: it lifts register 29 by 48 before falling into sub_00462F38, so
    /// register 29 ends 48 higher than on entry.
    /// </summary>
    public static void sub_00462F30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x462F30, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_00462F38(ctx, ram);
    }

    /// <summary>
    /// Same sequence as sub_00462EE8, except the gathered mask goes to sub_00462FD0, which clears
    /// those bits instead of setting them.
    /// </summary>
    public static void sub_00462F38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x462F38, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x462F58);
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        sub_00463028(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x462F68);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00462FD0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// ORs the mask in register 6 into the flag word of the slot that sub_004630F8 finds for
    /// register 5. A negative index leaves memory unchanged.
    /// </summary>
    public static void sub_00462F80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x462F80, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x462F9C);
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        sub_004630F8(ctx, ram);
        bool negative = ctx->GetS64(2) < 0;
        ctx->SetS32(3, 12);
        if (!negative)
        {
            ctx->SetS32(4, ctx->GetS32(16) + 20);
            { long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32); ctx->SetS32(3, (int)product); }
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the bits of register 6 in the flag word of the slot that sub_004630F8 finds for
    /// register 5. A negative index does nothing.
    /// </summary>
    public static void sub_00462FD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x462FD0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x462FEC);
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        sub_004630F8(ctx, ram);
        bool negative = ctx->GetS64(2) < 0;
        ctx->SetS32(3, 12);
        if (!negative)
        {
            ctx->SetS32(4, ctx->GetS32(16) + 20);
            { long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32); ctx->SetS32(3, (int)product); }
            // NOR with register 0 yields the complement of the mask, so the AND clears exactly its
            // bits. For example, flags 1011 and mask 0010 give 1001.
            ctx->SetU64(5, ~(ctx->GetU64(0) | ctx->GetU64(17)));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the OR of the second words of the consecutive 8-byte records whose
    /// first word equals the key in register 5. The records are found through the array whose start
    /// is at offset 420 of register 4, and the result is 0 when the key is 0 or no record matches.
    /// </summary>
    public static void sub_00463028(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x463028, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // A zero key skips the search. Register 3 becomes 0, so the scan exits at once and returns
        // 0.
        bool emptyKey = ctx->GetU64(17) == ctx->GetU64(0);
        // The key is stored at the frame base so that its address can be passed to the search.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
        bool scan = true;
        if (!emptyKey)
        {
            // Calls sub_0047D150 with the stored key's address, the words at offsets 420 and 424,
            // the constant 8 (the record size) and a fixed address in register 8. The result is
            // used as a pointer to a matching record, or 0 when there is none.
            ctx->SetS32(8, 4587520);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 420));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424));
            ctx->SetS32(8, ctx->GetS32(8) + 11144);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x46306C);
            ctx->SetS32(7, 8);
            sub_0047D150(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            bool notFound = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            if (notFound)
            {
                scan = false;
            }
            else
            {
                // The match may sit inside a run of equal keys. The pointer steps back 8 bytes at
                // a time while the previous record's first word equals the key, stopping at the
                // array start.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 420));
                bool atStart = ctx->GetU64(3) == ctx->GetU64(4);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (!atStart)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967288));
                    if (ctx->GetU64(2) == ctx->GetU64(5))
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + -8);
                        while (ctx->GetU64(3) != ctx->GetU64(4))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967288));
                            if (ctx->GetU64(2) != ctx->GetU64(5)) break;
                            ctx->SetS32(3, ctx->GetS32(3) + -8);
                        }
                    }
                }
            }
        }
        else
        {
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Walks forward from the first record of the run, ORing each second word into register 18
        // until a first word differs. Example: records (7, 2), (7, 8), (9, 1) with key 7 give 10.
        if (scan)
        {
            while (true)
            {
                bool end = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                if (end) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                if (ctx->GetU64(2) != ctx->GetU64(17))
                {
                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                ctx->SetU64(18, ctx->GetU64(18) | ctx->GetU64(2));
            }
        }
        // Restores registers 16 to 18 and the return address from the 80-byte frame, then releases
        // it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
