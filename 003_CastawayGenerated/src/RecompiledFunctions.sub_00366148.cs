/*
 * Produces a record, returned in register 2, whose word at offset 12 receives a 0 or 1 result kept
 * in register 17 while the function runs. When register 5 is zero the result is 1. Otherwise the
 * result depends on the first word of the last entry of a global array. Tags 7 and 6 with bit 4
 * set give 0. Tags 1 and 42 with bit 4 set lead to a byte-by-byte check of the text record that
 * sub_003A8AC8 leaves in a stack slot. The other cases either give 1 or ask sub_003636D0. The
 * record comes from a free list at 0x004A0000 - 2532 and is appended to a second array, or, when
 * the list is empty, from sub_003AD6B8.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00366148(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the function returns
        // before any frame exists, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x00366148u, ctx, ram)) return;
        // Opens a 96-byte frame. Registers 16, 17 and 18 are saved as whole 128-bit values at
        // offsets 80, 64 and 48, and register 31 at 32; L16 reads the same offsets back. Offsets 0
        // and 16 are scratch slots for callee outputs.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        // Register 5 picks the path: zero takes the short block below, which always stores 1 at
        // offset 12, and nonzero takes the classification after it.
        bool taken = ctx->GetU64(5) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        if (!taken) {
        (ctx)->SetS32(7, 0x004A0000);
        (ctx)->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964764u));
        // Register 16 is the head of a singly linked free list at 0x004A0000 - 2532; the large
        // unsigned offsets wrap to negative ones. An empty list diverts to L15 to get a new
        // record.
        taken = ctx->GetU64(16) == ctx->GetU64(0);
        (ctx)->SetS32(17, 1);
        if (taken) {
        goto L15;}
        (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        (ctx)->SetS32(3, 0x004A0000);
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        (ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
        (ctx)->SetU64(6, ctx->GetU64(2) | 4ul);
        // Unlinks the head: the new head is the word read from offset 12, which L14 later
        // overwrites with the result, so this read must come first.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964764u, (uint)(ctx->GetS32(4)));
        // Sets mask 4 in the record's first word; it stays set only if the record is appended
        // below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        (ctx)->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1ul : 0ul);
        // Register 5 points at a descriptor with capacity at offset 0, count at 4 and base at 8.
        // When count is not below capacity (e.g. both 8), -5, every bit except mask 4, clears that
        // flag again at L12 and nothing is appended.
        if ((ctx)->GetU64(2) == ctx->GetU64(0)) {
        (ctx)->SetS32(2, -5);
        goto L12;}
        (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        goto L13;
        }
        (ctx)->SetS32(2, 0x00530000);
        (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
        (ctx)->SetS32(5, 7);
        (ctx)->SetS32(2, ctx->GetS32(2) + -26280);
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        (ctx)->SetS32(3, (int)(ctx->GetU32(3) << 2));
        (ctx)->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
        (ctx)->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        (ctx)->SetS32(3, (int)((uint)ctx->GetS32(6) >> 25));
        // Register 6 is the first word of the entry at base[count - 1] of the array whose count
        // sits at 0x00530000 - 26280 and base 8 bytes later. Shift 25 gives the tag and shift 4
        // with mask 1 gives bit 4; e.g. 0x0E000010 is tag 7 with bit 4 set.
        taken = ctx->GetU64(3) != ctx->GetU64(5);
        (ctx)->SetU64(7, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        if (!taken) {
        (ctx)->SetS32(2, ctx->GetS32(6) >> 4);
        (ctx)->SetU64(7, ctx->GetU64(2) & 1u);}
        // Tag 7 with bit 4 set skips straight to L10 with register 17 at 0.
        taken = ctx->GetU64(7) != ctx->GetU64(0);
        (ctx)->SetU64(17, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        if (!taken) {
        (ctx)->SetS32(2, 6);
        taken = ctx->GetU64(3) != ctx->GetU64(2);
        (ctx)->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        if (!taken) {
        (ctx)->SetS32(2, ctx->GetS32(6) >> 4);
        (ctx)->SetU64(5, ctx->GetU64(2) & 1u);}
        // Tag 6 with bit 4 set likewise leaves through L10 with result 0.
        taken = ctx->GetU64(5) != ctx->GetU64(0);
        (ctx)->SetU64(17, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        if (!taken) {
        (ctx)->SetS32(7, 1);
        taken = ctx->GetU64(3) == ctx->GetU64(7);
        (ctx)->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        // Tags 1 and 42 set register 5 to 1 when bit 4 is set, which enters the text check. Every
        // other case reaches L0 with register 5 at 0 and goes to the sub_003636D0 branch after
        // that block.
        if (!taken) {
        (ctx)->SetS32(2, 42);
        if (ctx->GetU64(3) != ctx->GetU64(2)) {
        goto L0;}
        }
        (ctx)->SetS32(2, ctx->GetS32(6) >> 4);
        (ctx)->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        (ctx)->SetU64(2, ctx->GetU64(2) & 1u);
        if ((ctx)->GetU64(2) != 0ul) {
        (ctx)->SetU64(5, ctx->GetU64(7));}
        L0:
        taken = ctx->GetU64(5) == ctx->GetU64(0);
        (ctx)->SetS32(6, 0x004A0000);
        // Increments the 16-bit counter at 0x004A0000 - 2520 and stores its address in the stack
        // slot at offset 0. sub_003A8AC8 gets that slot's address in register 5 and the array
        // entry in register 4. The slot is read back afterwards, so the callee may replace it.
        if (!taken) {
        (ctx)->SetU64(5, (ctx->GetU64(29)) + (ctx->GetU64(0)));
        (ctx)->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4294964776u));
        (ctx)->SetS32(2, ctx->GetS32(6) + -2520);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        (ctx)->SetS32(3, ctx->GetS32(3) + 1);
        (ctx)->SetU64(31, 0x00366250u);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 4294964776u, (ushort)((uint)ctx->GetS32(3)));
        // Register 31 is loaded with a fixed address before each direct call, which overwrites the
        // caller's return address; that is why it was saved at offset 32.
        sub_003A8AC8(ctx, ram);
        (ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        (ctx)->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        // In the examined record, offset 0 holds a 16-bit counter, offset 2 a length and offset 8
        // the first byte. A zero length drops the counter and gives 1.
        if (ctx->GetU64(6) != ctx->GetU64(0)) {
        (ctx)->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 8u));
        } else {
        (ctx)->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        (ctx)->SetS32(2, ctx->GetS32(2) + -1);
        (ctx)->SetU64(3, (ctx->GetU64(2)) & 0xFFFFu);
        // Drops the counter, keeping 16 bits. Only at zero is the record passed to sub_003AD7F8,
        // together with the word at 0x00530000 - 26344 and the halfword at offset 4 plus 9. The
        // same sequence comes before every exit from the text check.
        taken = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)((uint)ctx->GetS32(2)));
        if (taken) {
        goto L9;}
        (ctx)->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        (ctx)->SetS32(2, 0x00530000);
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        (ctx)->SetU64(31, 0x00366288u);
        (ctx)->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        (ctx)->SetS32(17, 1);
        goto L10;}
        (ctx)->SetS32(2, 48);
        // A first byte of 48 with length at least 3 and a second byte of 120 passes the text at
        // offset 8 to sub_00480E50. It is called with 16 in register 6 and the slot at offset 16
        // in register 5; other cases go to L1.
        taken = ctx->GetU64(3) != ctx->GetU64(2);
        (ctx)->SetS32(4, ctx->GetS32(5) + 8);
        if (!taken) {
        (ctx)->SetU64(2, ctx->GetS64(6) < 3L ? 1ul : 0ul);
        taken = ctx->GetU64(2) != ctx->GetU64(0);
        (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (taken) {
        goto L1;}
        (ctx)->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 9u));
        (ctx)->SetS32(2, 120);
        taken = ctx->GetU64(3) != ctx->GetU64(2);
        (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (taken) {
        goto L1;}
        (ctx)->SetS32(5, ctx->GetS32(29) + 16);
        (ctx)->SetU64(31, 0x003662C4u);
        (ctx)->SetS32(6, 16);
        sub_00480E50(ctx, ram);
        (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        (ctx)->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
        // If the byte at the pointer sub_00480E50 left in that slot is zero, the result is 0. Any
        // other byte falls to L1 for the general check.
        taken = ctx->GetU64(2) != ctx->GetU64(0);
        (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (taken) {
        goto L1;}
        (ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        (ctx)->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        (ctx)->SetS32(2, ctx->GetS32(2) + -1);
        (ctx)->SetU64(3, (ctx->GetU64(2)) & 0xFFFFu);
        taken = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)((uint)ctx->GetS32(2)));
        if (!taken) {
        (ctx)->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        (ctx)->SetS32(2, 0x00530000);
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        (ctx)->SetU64(31, 0x00366300u);
        (ctx)->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);}
        (ctx)->SetU64(17, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        goto L10;}
        (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // Reads the last byte at record + length + 7, i.e. offset 8 + length - 1; length 4 reads
        // offset 11. It must be 45, 43, 101 or 46, or have mask 4 in the byte table at 0x00510000
        // - 27607. Otherwise the result is 1.
        L1:
        (ctx)->SetU64(13, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        (ctx)->SetS32(4, 45);
        (ctx)->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
        (ctx)->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        (ctx)->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 7u));
        taken = ctx->GetU64(3) == ctx->GetU64(4);
        (ctx)->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        if (!taken) {
        (ctx)->SetS32(2, 43);
        taken = ctx->GetU64(3) == ctx->GetU64(2);
        (ctx)->SetS32(2, 101);
        if (!taken) {
        taken = ctx->GetU64(3) == ctx->GetU64(2);
        (ctx)->SetS32(2, 46);
        if (!taken) {
        taken = ctx->GetU64(3) == ctx->GetU64(2);
        (ctx)->SetS32(2, 0x00510000);
        if (!taken) {
        (ctx)->SetS32(2, ctx->GetS32(2) + -27607);
        (ctx)->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        (ctx)->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
        (ctx)->SetU64(3, ctx->GetU64(3) & 4ul);
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
        (ctx)->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 8u));
        goto L2;}
        (ctx)->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        (ctx)->SetS32(2, ctx->GetS32(2) + -1);
        (ctx)->SetU64(3, (ctx->GetU64(2)) & 0xFFFFu);
        taken = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)((uint)ctx->GetS32(2)));
        if (taken) {
        goto L9;}
        (ctx)->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        (ctx)->SetS32(2, 0x00530000);
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        (ctx)->SetU64(31, 0x00366384u);
        (ctx)->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        (ctx)->SetS32(17, 1);
        goto L10;}
        }
        }
        }
        (ctx)->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 8u));
        // The first byte must be 46, 45 or 43, or have mask 4 in the table; otherwise L3 drops the
        // counter and gives 1. On success register 7, the index, starts at 1.
        L2:
        (ctx)->SetS32(2, 46);
        taken = ctx->GetU64(3) == ctx->GetU64(2);
        (ctx)->SetS32(2, 45);
        if (!taken) {
        taken = ctx->GetU64(3) == ctx->GetU64(2);
        (ctx)->SetS32(2, 43);
        if (!taken) {
        taken = ctx->GetU64(3) == ctx->GetU64(2);
        (ctx)->SetS32(2, 0x00510000);
        if (!taken) {
        (ctx)->SetS32(2, ctx->GetS32(2) + -27607);
        (ctx)->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        (ctx)->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
        (ctx)->SetU64(3, ctx->GetU64(3) & 4ul);
        if (ctx->GetU64(3) == ctx->GetU64(0)) {
        (ctx)->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        goto L3;}
        }
        }
        }
        (ctx)->SetS32(7, 1);
        goto L4;
        L3:
        (ctx)->SetS32(2, ctx->GetS32(2) + -1);
        (ctx)->SetU64(3, (ctx->GetU64(2)) & 0xFFFFu);
        taken = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)((uint)ctx->GetS32(2)));
        if (taken) {
        goto L9;}
        (ctx)->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        (ctx)->SetS32(2, 0x00530000);
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        (ctx)->SetU64(31, 0x003663F0u);
        (ctx)->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        (ctx)->SetS32(17, 1);
        goto L10;
        // With length 1 the loop is skipped, and the text is accepted with result 0 after the
        // counter drop below.
        L4:
        (ctx)->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        (ctx)->SetU64(2, ctx->GetS64(7) < ctx->GetS64(2) ? 1ul : 0ul);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        (ctx)->SetS32(18, 0x004A0000);
        if (!taken) {
        (ctx)->SetS32(2, 0x00510000);
        (ctx)->SetS32(3, ctx->GetS32(7) + 8);
        (ctx)->SetS32(10, ctx->GetS32(2) + -27607);
        (ctx)->SetS32(6, ctx->GetS32(3) + ctx->GetS32(5));
        (ctx)->SetS32(12, ctx->GetS32(5) + 8);
        (ctx)->SetS32(9, 43);
        (ctx)->SetS32(8, 45);
        (ctx)->SetS32(11, 0x00530000);
        bool loopAgain;
        // Register 7 is the index i and register 6 points at byte i. Register 13 records whether a
        // 46 was seen, and registers 8, 9 and 10 hold 45, 43 and the table base. Each pass ends at
        // L8, which advances i and the pointer by one while i < length.
        do {
        (ctx)->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
        (ctx)->SetS32(2, 46);
        taken = ctx->GetU64(3) != ctx->GetU64(2);
        (ctx)->SetS32(2, ctx->GetS32(12) + ctx->GetS32(7));
        if (!taken) {
        // The first 46 only sets register 13 and continues. A later 46 goes through L5 and the
        // table test, failing unless its entry has mask 4.
        taken = ctx->GetU64(13) != ctx->GetU64(0);
        (ctx)->SetS32(4, 101);
        if (taken) {
        goto L5;}
        (ctx)->SetS32(13, 1);
        goto L7;}
        (ctx)->SetS32(4, 101);
        L5:
        (ctx)->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
        // A byte other than 101 continues only when its table entry has mask 4; otherwise L6 gives
        // 1.
        if (ctx->GetU64(3) != ctx->GetU64(4)) {
        (ctx)->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
        } else {
        (ctx)->SetS32(2, 1);
        taken = ctx->GetU64(7) == ctx->GetU64(2);
        (ctx)->SetS32(2, 2);
        if (!taken) {
        if (ctx->GetU64(7) != ctx->GetU64(2)) {
        (ctx)->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        } else {
        (ctx)->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 8u));
        // A 101 at index 2 is rejected through L6 when the first byte is 43 or 45.
        if (ctx->GetU64(2) == ctx->GetU64(9)) {
        (ctx)->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        goto L6;}
        if (ctx->GetU64(2) == ctx->GetU64(8)) {
        (ctx)->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        goto L6;}
        (ctx)->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        }
        (ctx)->SetS32(2, ctx->GetS32(7) + 1);
        (ctx)->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1ul : 0ul);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        (ctx)->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        goto L8;}
        (ctx)->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 1u));
        // The byte after 101 must be 45 or 43, or have mask 4. It is consumed by the extra
        // increments of registers 6 and 7, so a 101 at index 3 moves the next check to index 5.
        if (ctx->GetU64(3) == ctx->GetU64(8)) {
        (ctx)->SetS32(6, ctx->GetS32(6) + 1);
        } else {
        taken = ctx->GetU64(3) == ctx->GetU64(9);
        (ctx)->SetS32(3, ctx->GetS32(3) + ctx->GetS32(10));
        if (!taken) {
        (ctx)->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
        (ctx)->SetU64(2, ctx->GetU64(2) & 4ul);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        (ctx)->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        goto L6;}
        }
        (ctx)->SetS32(6, ctx->GetS32(6) + 1);
        }
        (ctx)->SetS32(7, ctx->GetS32(7) + 1);
        goto L7;}
        (ctx)->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
        }
        (ctx)->SetS32(2, ctx->GetS32(2) + ctx->GetS32(10));
        (ctx)->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
        (ctx)->SetU64(3, ctx->GetU64(3) & 4ul);
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
        (ctx)->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        goto L8;}
        (ctx)->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        // Rejection exit inside the loop: counter drop, then result 1 and L11, since register 18
        // already holds 0x004A0000.
        L6:
        (ctx)->SetS32(2, ctx->GetS32(2) + -1);
        (ctx)->SetU64(3, (ctx->GetU64(2)) & 0xFFFFu);
        taken = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)((uint)ctx->GetS32(2)));
        if (!taken) {
        (ctx)->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4294940952u));
        (ctx)->SetU64(31, 0x00366500u);
        (ctx)->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);}
        (ctx)->SetS32(17, 1);
        goto L11;
        L7:
        (ctx)->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        L8:
        (ctx)->SetS32(7, ctx->GetS32(7) + 1);
        (ctx)->SetU64(2, ctx->GetS64(7) < ctx->GetS64(2) ? 1ul : 0ul);
        loopAgain = ctx->GetU64(2) != ctx->GetU64(0);
        (ctx)->SetS32(6, ctx->GetS32(6) + 1);
        } while (loopAgain);
        }
        (ctx)->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        (ctx)->SetS32(2, ctx->GetS32(2) + -1);
        (ctx)->SetU64(3, (ctx->GetU64(2)) & 0xFFFFu);
        taken = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)((uint)ctx->GetS32(2)));
        if (!taken) {
        (ctx)->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        (ctx)->SetS32(2, 0x00530000);
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        (ctx)->SetU64(31, 0x00366544u);
        (ctx)->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);}
        (ctx)->SetU64(17, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        goto L11;
        }
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        (ctx)->SetS32(2, ctx->GetS32(4) >> 4);
        (ctx)->SetU64(2, ctx->GetU64(2) & 1u);
        (ctx)->SetU64(2, ctx->GetU64(2) ^ 1u);
        // Reached with register 5 at 0. Bit 4 set with any tag except 3 gives 1 directly.
        // Otherwise sub_003636D0 runs, and the xor with 7 followed by the unsigned below-1 test
        // gives 1 only when it returned 7.
        taken = ctx->GetU64(2) != ctx->GetU64(0);
        (ctx)->SetS32(2, (int)((uint)ctx->GetS32(4) >> 25));
        if (!taken) {
        (ctx)->SetU64(2, ctx->GetU64(2) ^ 3u);
        taken = ctx->GetU64(2) != ctx->GetU64(0);
        (ctx)->SetS32(17, 1);
        if (taken) {
        goto L10;}
        }
        (ctx)->SetU64(31, 0x00366578u);
        (ctx)->SetS32(18, 0x004A0000);
        sub_003636D0(ctx, ram);
        (ctx)->SetU64(2, ctx->GetU64(2) ^ 7u);
        (ctx)->SetU64(17, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
        goto L11;
        // The counter is still nonzero after the drop: the result is 1 with no call to
        // sub_003AD7F8.
        L9:
        (ctx)->SetS32(17, 1);
        }
        }
        // Sets register 18 for exits that have not done so. L11 then takes a record from the free
        // list the same way the register-5-zero path does.
        L10:
        (ctx)->SetS32(18, 0x004A0000);
        L11:
        (ctx)->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294964764u));
        taken = ctx->GetU64(16) == ctx->GetU64(0);
        (ctx)->SetS32(3, 0x004A0000);
        if (taken) {
        goto L15;}
        (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        (ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
        (ctx)->SetU64(6, ctx->GetU64(2) | 4ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294964764u, (uint)(ctx->GetS32(4)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        (ctx)->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1ul : 0ul);
        if ((ctx)->GetU64(2) != ctx->GetU64(0)) {
        (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        goto L13;}
        (ctx)->SetS32(2, -5);
        L12:
        (ctx)->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)(ctx->GetS32(2)));
        goto L14;
        // Appends the record: its address goes to base + count * 4 and the count is written back
        // incremented, so count 3 stores at base + 12 and leaves 4.
        L13:
        (ctx)->SetS32(3, (int)((uint)ctx->GetS32(4) << 2));
        (ctx)->SetS32(4, ctx->GetS32(4) + 1);
        (ctx)->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)(ctx->GetS32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, (uint)(ctx->GetS32(4)));
        // Stores the result at offset 12 and returns the record in register 2.
        L14:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, (uint)(ctx->GetS32(17)));
        (ctx)->SetU64(2, (ctx->GetU64(16)) + (ctx->GetU64(0)));
        goto L16;
        // Empty free list: sub_003AD6B8 gets the word at 0x00530000 - 26344 and 16, and its
        // register-2 result becomes the record. sub_003ACB48 then gets that record and 5. This
        // path sets offsets 12 and 8 and neither sets mask 4 nor appends.
        L15:
        (ctx)->SetS32(2, 0x00530000);
        (ctx)->SetS32(5, 16);
        (ctx)->SetU64(31, 0x00366604u);
        (ctx)->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        sub_003AD6B8(ctx, ram);
        (ctx)->SetU64(16, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        (ctx)->SetS32(5, 5);
        (ctx)->SetU64(31, 0x00366614u);
        (ctx)->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
        sub_003ACB48(ctx, ram);
        (ctx)->SetS32(3, 0x00500000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, (uint)(ctx->GetS32(17)));
        (ctx)->SetS32(3, ctx->GetS32(3) + -32320);
        (ctx)->SetU64(2, (ctx->GetU64(16)) + (ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, (uint)(ctx->GetS32(3)));
        // Restores registers 16, 17, 18 and 31 from the entry offsets and gives back the 96 bytes.
        // It then passes register 31 to RuntimeDispatcher.OnReturn.
        L16:
        (ctx)->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        (ctx)->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        (ctx)->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        (ctx)->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
