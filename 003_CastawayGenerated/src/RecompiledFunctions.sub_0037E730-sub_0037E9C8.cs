/*
 * Four routines add 20-byte entries to a circular buffer. Its header, addressed by slot 4, holds
 * the base address at +0, a back cursor at +4, a front cursor at +8 and an entry count at +16.
 * sub_0037E730 and sub_0037E8B8 fill the entry at the front cursor and then advance it, wrapping
 * at base + count*20. sub_0037E7F8 and sub_0037E9C8 step the back cursor down one entry, wrapping
 * to the last entry, and fill that slot. Each writes nothing when the moved cursor would equal the
 * other cursor. An entry's first word gets tag 1 or 2, and each fill makes one or two CallIndirect
 * dispatches.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Fills a tag-1 entry at the front cursor: +12 gets slot 5, +16 slot 6, +4 slot 7, and +8 the
    /// word at [[slot6+76]+40]. It then dispatches through a table reached from the object in slot
    /// 6.
    /// </summary>
    public static unsafe void sub_0037E730(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this address, the method returns before touching the
        // stack or any slot.
        if (RuntimeDispatcher.CheckEntry(0x0037E730u, ctx, ram))
            return;
        // A 64-byte frame holds slots 16–18 (128 bits each at +48, +32, +16) and slot 31 at +0.
        // They are restored at the end, because slots 16–18 are overwritten here and slot 31 is
        // overwritten before the call.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(8, 20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Slots 11, 16, 9 and 18 are set from slots 5, 4, 6 and 7, each added to slot 0. Slot 16
        // addresses the header throughout.
        ctx->SetU64(11, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(9, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The count times 20 is formed in 64 bits, split into LO and HI, and only its low 32 bits
        // stay in slot 2. The end address is therefore base + low32(count*20).
        long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(8);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(2, (int)product);
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // Next = front cursor + 20. The XOR is zero only when next equals the end, and then next
        // wraps to base. Example: base 1000, count 4, cursor 1060 gives next 1080, which equals
        // the end, so next becomes 1000.
        ctx->SetS32(17, ctx->GetS32(10) + 20);
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(2, ctx->GetU64(17) ^ ctx->GetU64(2));
        if (ctx->GetU64(2) == 0ul)
            ctx->SetU64(17, ctx->GetU64(3));
        // When next equals the back cursor at +4, the buffer counts as full, and the method skips
        // the whole fill and returns. At most count-1 entries are thus in use.
        bool unchanged = ctx->GetU64(17) == ctx->GetU64(4);
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        if (!unchanged)
        {
            // Tag 1 goes into the first word of the entry at the current front cursor, not the one
            // at next.
            ctx->SetS32(2, 1);
            // Slots 5, 6 and 7 receive fixed values (5111808+1712, 5111808+744, 1707) and stay in
            // those slots for the dispatched call.
            ctx->SetS32(5, 5111808);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(2));
            ctx->SetS32(6, 5111808);
            ctx->SetS32(5, ctx->GetS32(5) + 1712);
            ctx->SetS32(6, ctx->GetS32(6) + 744);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 76u));
            ctx->SetS32(7, 1707);
            // The cursor is read from the header again before each field store, not kept in a
            // slot.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(11));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(9));
            // Dispatch: slot 3 gets the table pointer at [slot9+8]. The signed 16-bit value at
            // table+8 is added to slot 9 to form slot 4, and the target is the word at table+12. A
            // halfword of 0xFFF8 sign-extends to -8, giving slot 4 = slot9 - 8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            uint target = ctx->GetU32(8);
            // Slot 31 is overwritten with a fixed value just before the call. This is why its
            // entry value was saved on the stack for OnReturn.
            ctx->SetU64(31, 3663824ul);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // After the call, +4 of the entry at the re-read front cursor gets slot 18. Then the
            // cursor moves to next. During the call, [header+8] still names the entry being
            // filled.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(17));
        }
        // The saved slots are restored from the same offsets they were stored at, and the frame is
        // released before OnReturn receives slot 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills a tag-1 entry by moving the back cursor down one entry. The fields match sub_0037E730:
    /// +12 slot 5, +16 slot 6, +4 slot 7, and +8 from [[slot6+76]+40].
    /// </summary>
    public static unsafe void sub_0037E7F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037E7F8u, ctx, ram))
            return;
        // A 48-byte frame saves slots 16, 17 and 31, restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetU64(10, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(9, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Slot 8 = back cursor - 20. Slot 2 becomes 1 when that is unsigned-below the base.
        ctx->SetS32(8, ctx->GetS32(3) + -20);
        ctx->SetU64(2, (ulong)(ctx->GetU64(8) < ctx->GetU64(4) ? 1 : 0));
        bool inRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        // The wrap path sets slot 8 to base + count*20 - 20, the last entry. Example: base 1000,
        // count 4, back cursor 1000 gives 980 < 1000, so slot 8 = 1000 + 80 - 20 = 1060.
        if (!inRange)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetS32(3, 20);
            long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
            ctx->SetS32(2, ctx->GetS32(2) + -20);
            ctx->SetS32(8, ctx->GetS32(4) + ctx->GetS32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // When the lowered cursor would equal the front cursor at +8, nothing is written.
        bool unchanged = ctx->GetU64(8) == ctx->GetU64(2);
        // Slot 5 is loaded before the branch; 1808 is added only on the fill path.
        ctx->SetS32(5, 5111808);
        if (!unchanged)
        {
            // The back cursor is stored before the entry is filled, unlike the front-cursor path.
            // During the call, [header+4] already names the new entry.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(8));
            ctx->SetS32(4, 1);
            ctx->SetS32(6, 5111808);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 76u));
            ctx->SetS32(5, ctx->GetS32(5) + 1808);
            ctx->SetS32(6, ctx->GetS32(6) + 744);
            ctx->SetS32(7, 1759);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            // Tag 1 is written through the back cursor, re-read from the header.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(10));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(9));
            // Same dispatch as in sub_0037E730: a table at [slot9+8], a signed halfword at +8
            // added to slot 9, and the target at +12.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 3664028ul);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            // After the call, +4 of the entry at the re-read back cursor receives slot 17, the
            // incoming slot 7.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(17));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills a tag-2 entry at the front cursor: +4 takes incoming slot 8, +8 slot 5, +12 slot 6 and
    /// +16 slot 7. It dispatches once through each of the objects stored at +8 and +12.
    /// </summary>
    public static unsafe void sub_0037E8B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037E8B8u, ctx, ram))
            return;
        // A 112-byte frame saves slots 16–21 and 31. Slots 16 and 17 hold the constants for both
        // calls, and 18–21 hold the header and arguments.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(9, 20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(11, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // The end address and the wrap of next are computed as in sub_0037E730.
        long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(9);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(2, (int)product);
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(19, ctx->GetS32(10) + 20);
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(2, ctx->GetU64(19) ^ ctx->GetU64(2));
        if (ctx->GetU64(2) == 0ul)
            ctx->SetU64(19, ctx->GetU64(3));
        // When next equals the back cursor, the buffer is full and nothing is written.
        bool unchanged = ctx->GetU64(19) == ctx->GetU64(4);
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        if (!unchanged)
        {
            // Tag 2 goes into the first word of the current front entry.
            ctx->SetS32(2, 2);
            // Slots 17 and 16 keep 5111808+1904 and 5111808+744 across both calls, and slots 5 and
            // 6 are copied from them before each call.
            ctx->SetS32(17, 5111808);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(2));
            ctx->SetS32(16, 5111808);
            ctx->SetS32(17, ctx->GetS32(17) + 1904);
            ctx->SetS32(16, ctx->GetS32(16) + 744);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(7, 1809);
            // Slot 8 is not set in this method before this store, so +4 receives whatever the
            // caller left in slot 8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(8));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(11));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            // The first dispatch reads back the word just stored at +8 (incoming slot 5). It finds
            // that object's table at its +8, adds the signed halfword at table+8 to form slot 4,
            // and jumps to the word at table+12.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            uint firstTarget = ctx->GetU32(3);
            ctx->SetU64(31, 3664228ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            // Slots 5 and 6 are reloaded from slots 16 and 17 rather than relying on their values
            // after the first call. Slot 7 changes to 1811.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(7, 1811);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(20));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            // The second dispatch uses the object just stored at +12 (incoming slot 6), through
            // the same table layout.
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            uint secondTarget = ctx->GetU32(8);
            ctx->SetU64(31, 3664276ul);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
            // +16 receives incoming slot 7, and only then does the front cursor advance to next.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(19));
        }
        // All six saved vector slots and slot 31 are restored before the 112-byte frame is
        // released.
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
    /// Fills a tag-2 entry by stepping the back cursor down one entry. The field layout and both
    /// dispatches follow sub_0037E8B8.
    /// </summary>
    public static unsafe void sub_0037E9C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0037E9C8u, ctx, ram))
            return;
        // A 96-byte frame saves slots 16–20 and 31.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // Lowered cursor = back cursor - 20, compared unsigned against the base.
        ctx->SetS32(3, ctx->GetS32(3) + -20);
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        bool inRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        if (!inRange)
        {
            // The wrap path sets slot 3 to base + count*20 - 20. Example: base 1000, count 4, back
            // cursor 1000 gives slot 3 = 1060.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
            ctx->SetS32(3, 20);
            long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
            ctx->SetS32(2, ctx->GetS32(2) + -20);
            ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        // The fill is skipped when the lowered cursor equals the front cursor. Slot 2 is set to 2
        // before the branch and used as the tag inside it.
        bool unchanged = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 2);
        if (!unchanged)
        {
            // The cursor is stored first, then tag 2 is written at the new entry.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(16, 5111808);
            ctx->SetS32(17, 5111808);
            ctx->SetS32(16, ctx->GetS32(16) + 1984);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetS32(17, ctx->GetS32(17) + 744);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            // +4 receives the caller's slot 8, which this method never sets.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(8));
            ctx->SetS32(7, 1863);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(9));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            // The first dispatch goes through the object just stored at +8 (incoming slot 5).
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            uint firstTarget = ctx->GetU32(3);
            ctx->SetU64(31, 3664504ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            // Slots 5 and 6 are reloaded from slots 16 and 17 for the second call, and slot 7
            // becomes 1865.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(7, 1865);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(19));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            // The second dispatch goes through the object stored at +12 (incoming slot 6).
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            uint secondTarget = ctx->GetU32(8);
            ctx->SetU64(31, 3664552ul);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            // +16 receives incoming slot 7. No cursor store follows, because the back cursor
            // already moved before the fill.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(20));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Control returns through OnReturn with slot 31 as restored from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
