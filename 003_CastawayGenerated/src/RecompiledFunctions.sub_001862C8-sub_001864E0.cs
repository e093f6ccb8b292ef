/*
 * Three routines work on the emulated CPU registers. Each one files the object passed in register
 * 5 into a 32-bit slot array belonging to the structure passed in register 4. The array starts at
 * structure+163840+13948, its count is at +22140 and its high-water mark is at +22156. Before
 * filing, each routine stores the structure pointer at object offset 28. sub_001862C8 inserts at
 * the index kept at +11540 and advances that index. In their default path, sub_001863E0 appends
 * and sub_001864E0 prepends, but first they call sub_00196470 and may hand off elsewhere depending
 * on bits 262144 and 65536 of the object's word at +116. All three share one tail: when bit 256 of
 * that word is set, they make a table call through the object, pass its result to sub_003DD740 and
 * store the outcome at object offset 76.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inserts the object at the index stored at base+11540, where base = structure+163840, and
    /// shifts the slots from that index upward by one. It then increments that index, the count and
    /// the word at +22152.
    /// </summary>
    public static unsafe void sub_001862C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped, including the stack adjustment.
        if (RuntimeDispatcher.CheckEntry(0x001862C8, ctx, ram)) return;
        // Opens a 48-byte frame. Registers 16 and 17 are saved as 128-bit values at sp+32 and
        // sp+16, and register 31 at sp+0. The epilogue reads the same offsets, so they and the 48
        // must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 131072);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        // 131072 | 32768 = 163840, the offset from the structure to the block holding the count,
        // index and slot array.
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // Adding register 0, which reads as zero, is a plain copy. Register 16 keeps the object
        // and register 17 keeps the structure across calls.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28u), ctx->GetU32(17));
        ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 22140u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 11540u)));
        ctx->SetS32(4, ctx->GetS32(3) + -1);
        // Signed compare of count-1 with the insertion index. If count-1 is below the index, no
        // occupied slot needs moving and the loop is skipped. Example: count 0 and index 0 give -1
        // < 0, so the loop is skipped.
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
        bool predicate = ((ctx->GetU64(2) != ctx->GetU64(0)));
        // Register 2 is set to 131072 before the branch because both paths OR into it afterwards.
        ctx->SetS32(2, 131072);
        if (!predicate)
        {
        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
        // 131072 | 46720 = 177792 = 163840+13952, so register 3 starts at slot[count], one past
        // the last used slot at base+13948+4*(count-1).
        ctx->SetU64(2, ctx->GetU64(2) | 46720ul);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
        bool predicate2;
do
{
        // Walks downward copying slot[i-1] into slot[i], and continues while register 4 is not
        // below the index, which is re-read each pass. Trace with count 3 and index 1:
        // slot3=slot2, slot2=slot1, then 0 < 1 stops, leaving slot1 free.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967292u)));
        ctx->SetS32(4, ctx->GetS32(4) + -1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 11540u)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
        predicate2 = ((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(3, ctx->GetS32(3) + -4);
}
while (predicate2);
        // The loop left loaded data in register 2, so 131072 is restored to keep the OR below
        // producing 163840 on both paths.
        ctx->SetS32(2, 131072);
        }
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        ctx->SetS32(6, ctx->GetS32(17) + ctx->GetS32(2));
        // Re-reads the insertion index and writes the object into slot[index] at
        // base+13948+4*index.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 11540u)));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 13948u), ctx->GetU32(16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 11540u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 22152u)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 22140u)));
        // The index goes up by one so a following insert lands after this object; the word at
        // +22152 and the count are incremented too.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 22156u)));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetS32(5, ctx->GetS32(5) + 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 11540u), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 22152u), ctx->GetU32(3));
        // The new count is stored whatever happens. The high-water mark at +22156 is raised to it
        // only when the mark is smaller.
        ctx->SetU64(4, (ulong)(ctx->GetS64(4) < ctx->GetS64(5) ? 1 : 0));
        bool predicate3 = ((ctx->GetU64(4) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 22140u), ctx->GetU32(5));
        if (!predicate3)
        {
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 22156u), ctx->GetU32(5));
        }
        // Shared tail: it does work only when bit 256 of the object's word at +116 is set.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 116u)));
        ctx->SetU64(2, ctx->GetU64(2) & 256ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        }
        else
        {
        // The object's first word points to a table. The signed halfword at +152 is added to the
        // object pointer passed in register 4, and the word at +156 is the target handed to
        // CallIndirect.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 152u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 156u)));
        var tmp50 = ctx->GetU32(2);
        // Before each call, register 31 is given the address to resume at, as the link value for
        // the callee.
        ctx->SetU64(31, 1598376ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tmp50, ctx, ram);
        // Register 4 = structure + (131072|46656 = 177728 = 163840+13888). The indirect call's
        // result goes in register 5, the object in 6 and 1 in 7 for sub_003DD740, whose result is
        // stored at object offset 76.
        ctx->SetS32(4, 131072);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(4) | 46656ul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        ctx->SetU64(31, 1598404ul);
        ctx->SetS32(7, 1);
        sub_003DD740(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 76u), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        }
        // Restores register 17, register 31 and the stack pointer, reversing the prologue.
        // OnReturn then receives the saved return address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// In the default path, appends the object to the slot array. Flags on the object can divert it
    /// to sub_00196440 or sub_00186608, or skip filing entirely.
    /// </summary>
    public static unsafe void sub_001863E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001863E0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 1598464ul);
        // The structure is recorded at object offset 28 before sub_00196470 runs, while registers
        // 4 and 5 still hold the entry arguments.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28u), ctx->GetU32(17));
        sub_00196470(ctx, ram);
        // Bit 262144 of the word at +116 is tested first. When it is set, sub_00196440 receives
        // structure and object and no slot is written.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 116u)));
        ctx->SetS32(2, 262144);
        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
        bool predicate = ((ctx->GetU64(2) == ctx->GetU64(0)));
        // Register 4 is copied before the branch so the call path already has its first argument.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (!predicate)
        {
        ctx->SetU64(31, 1598492ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00196440(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 116u)));
        }
        else
        {
        // With bit 65536 set, nothing is filed; only the flag word is re-read for the tail.
        ctx->SetS32(2, 65536);
        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 116u)));
        }
        else
        {
        // A nonzero word at object offset 40 hands the object to sub_00186608 with the structure
        // instead of appending it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 40u)));
        bool predicate2 = ((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (!predicate2)
        {
        ctx->SetU64(31, 1598536ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00186608(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 116u)));
        }
        else
        {
        // Append: writes the object into slot[count] at base+13948+4*count, stores count+1 and
        // applies the same high-water update. Example: count 2 fills slot2 and becomes 3.
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 22140u)));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 13948u), ctx->GetU32(16));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 22140u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 22156u)));
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(4) ? 1 : 0));
        bool predicate3 = ((ctx->GetU64(2) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 22140u), ctx->GetU32(4));
        if (!predicate3)
        {
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 22156u), ctx->GetU32(4));
        }
        // Each branch re-reads the word at +116 into register 2, so the bit-256 test sees its
        // value after any call above.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 116u)));
        }
        }
        }
        ctx->SetU64(2, ctx->GetU64(2) & 256ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        }
        else
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 152u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 156u)));
        var tmp93 = ctx->GetU32(2);
        ctx->SetU64(31, 1598636ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tmp93, ctx, ram);
        ctx->SetS32(4, 131072);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(4) | 46656ul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        ctx->SetU64(31, 1598664ul);
        ctx->SetS32(7, 1);
        sub_003DD740(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 76u), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// In the default path, prepends the object, moving every occupied slot up by one. Bit 262144
    /// diverts to sub_003DCED0 and bit 65536 skips filing.
    /// </summary>
    public static unsafe void sub_001864E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001864E0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 1598720ul);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28u), ctx->GetU32(17));
        // Same call as in sub_001863E0, made with the entry registers 4 and 5.
        sub_00196470(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 116u)));
        ctx->SetS32(2, 262144);
        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
        bool predicate = ((ctx->GetU64(2) == ctx->GetU64(0)));
        // Register 4 is preset to 131072 for the bit-262144 path, which adds 46688 to give
        // structure+177760 = structure+163840+13920 as the first argument. The object goes in
        // register 5.
        ctx->SetS32(4, 131072);
        if (!predicate)
        {
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(4) | 46688ul);
        ctx->SetU64(31, 1598756ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        sub_003DCED0(ctx, ram);
        // On that path the result of sub_003DCED0 is kept at object offset 124.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 124u), ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 116u)));
        }
        else
        {
        ctx->SetS32(2, 65536);
        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 116u)));
        }
        else
        {
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
        // Register 4 receives the count. Both the loop guard and the loop counter use it.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 22140u)));
        ctx->SetS32(2, 131072);
        // The shift runs only for a positive count, so an empty array skips straight to writing
        // slot 0.
        if (ctx->GetS64(4) > 0L)
        {
        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
        // 131072 | 46716 = 177788 = 163840+13948, so register 3 starts at slot[count].
        ctx->SetU64(2, ctx->GetU64(2) | 46716ul);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
        bool predicate2;
do
{
        // Copies slot[i-1] into slot[i] downward until the counter reaches 0. Trace with count 2:
        // slot2=slot1, slot1=slot0, then it stops with slot0 free.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967292u)));
        ctx->SetS32(4, ctx->GetS32(4) + -1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(2));
        predicate2 = ctx->GetS64(4) > 0L;
        ctx->SetS32(3, ctx->GetS32(3) + -4);
}
while (predicate2);
        }
        // The loop overwrote register 2, so the base is rebuilt before the object goes into slot 0
        // at base+13948.
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 22140u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 22156u)));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 13948u), ctx->GetU32(16));
        // The incremented count is stored regardless, and it becomes the high-water mark at +22156
        // when it exceeds the stored one.
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
        bool predicate3 = ((ctx->GetU64(2) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 22140u), ctx->GetU32(3));
        if (!predicate3)
        {
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 22156u), ctx->GetU32(3));
        }
        // Re-reads the flag word so the shared tail below tests bit 256 on the current value.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 116u)));
        }
        }
        ctx->SetU64(2, ctx->GetU64(2) & 256ul);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        }
        else
        {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 152u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 156u)));
        var tmp136 = ctx->GetU32(2);
        ctx->SetU64(31, 1598928ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tmp136, ctx, ram);
        ctx->SetS32(4, 131072);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(4) | 46656ul);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        ctx->SetU64(31, 1598956ul);
        ctx->SetS32(7, 1);
        sub_003DD740(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 76u), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
