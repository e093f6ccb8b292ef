/*
 * Walks the list headed at 0x4A6430 and calls each entry's handler while a 64-bit count has
 * reached that entry's target. The count is built from the words at 0x10001000 and 0x10001010 and
 * the 64-bit counter at 0x4A6418. Each due entry is unlinked with sub_0048A110, and the handler's
 * result decides its fate: it loses a flag, goes to the free list at 0x4A642C, or gets a later
 * target and is passed to sub_0048A088. The walk runs only when bit 0x400 of the 0x10001010 word
 * is set. Afterwards a fresh count goes to sub_00489EF8, bit 16 of coprocessor-0 register 12 is
 * set, and 0 is returned.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0048A148(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048A148u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -144);
        (*ctx).SetS32(3, 268435456);
        // Registers 16 to 23 and 31 are saved in a 144-byte frame and restored at the end.
        // Register 22 then takes the incoming register 6, which every handler later receives in
        // register 8.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetU64(22));
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 4112ul);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetU64(31));
        (*ctx).SetU64(22, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetU64(23));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetU64(21));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU64(20));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU64(19));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(18));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(17));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(16));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 1024ul);
        // If bit 0x400 of the word at 0x10001010 is clear, the whole walk is skipped and control
        // goes straight to the tail.
        bool b1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(21, 4849664);
        if (!b1)
        {
        (*ctx).SetS32(2, (*ctx).GetS32(21) + 25624);
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 24u));
        bool b2 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetU64(20, (*ctx).GetU64(21) + (*ctx).GetU64(0));
        // Register 16 is the current entry, starting at the head, and a null head skips the loop.
        // Register 23 holds 14745, the smallest amount that can later be added to an entry's +32
        // field.
        if (!b2)
        {
        (*ctx).SetS32(23, 14745);
        (*ctx).SetS32(2, 268435456);
        bool b7;
        // Each pass reads the low word at 0x10001000 into register 6 and the mode word at
        // 0x10001010 into register 17. It also sets register 19 to the entry's target, [+32] +
        // [+16] - [+24].
        do
        {
        (*ctx).SetS32(3, 268435456);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 4096ul);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 4112ul);
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        (*ctx).SetU64(4, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 32u));
        (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 16u));
        (*ctx).SetU64(5, (*ctx).GetU64(17) & 2048ul);
        (*ctx).SetU64(3, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 24u));
        (*ctx).SetU64(4, (*ctx).GetU64(4) + (*ctx).GetU64(2));
        bool b3 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        (*ctx).SetU64(19, (*ctx).GetU64(4) - (*ctx).GetU64(3));
        // When bit 0x800 of the mode word is set, the counter at 0x4A6418 is incremented and
        // stored back. sub_00489CE0 is then called with the mode word minus bit 0x400 (mask
        // 0xFFFFFBFF), and the low word is read again so it pairs with the new counter.
        if (!b3)
        {
        (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(20) + 25624u));
        (*ctx).SetS32(4, -65536);
        (*ctx).SetU64(4, (*ctx).GetU64(4) | 64511ul);
        (*ctx).SetS64(2, (*ctx).GetS64(2) + 1L);
        (*ctx).SetU64(4, (*ctx).GetU64(17) & (*ctx).GetU64(4));
        (*ctx).SetU64(31, 4760052ul);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(20) + 25624u, (*ctx).GetU64(2));
        sub_00489CE0(ctx, ram);
        (*ctx).SetS32(6, 268435456);
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4096u));
        }
        (*ctx).SetU64(4, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(20) + 25624u));
        (*ctx).SetU64(2, (*ctx).GetU64(6) << 32);
        (*ctx).SetU64(2, (*ctx).GetU64(2) >> 32);
        (*ctx).SetU64(3, (*ctx).GetU64(17) & 3ul);
        (*ctx).SetU64(4, (*ctx).GetU64(4) << 16);
        (*ctx).SetS32(3, (int)(*ctx).GetU32(3) << 2);
        (*ctx).SetU64(4, (*ctx).GetU64(4) | (*ctx).GetU64(2));
        (*ctx).SetU64(17, (*ctx).GetU64(4) << ((int)(*ctx).GetU32(3) & 63));
        (*ctx).SetU64(2, (*ctx).GetU64(17) < (*ctx).GetU64(19) ? 1UL : 0UL);
        // The count is ((counter << 16) | low word) << (4 × (mode & 3)); for example, counter 2,
        // low word 0x1234 and mode bits 1 give 0x21234 << 4 = 0x212340. An unsigned count below
        // the target ends the loop, and this entry and those after it stay linked.
        bool b4 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(18, (*ctx).GetS32(20) + 25624);
        if (b4) break;
        (*ctx).SetU64(31, 4760112ul);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // This unlinks the due entry, and its successor, returned in register 2, is kept in
        // register 19 as the next entry to visit.
        sub_0048A110(ctx, ram);
        (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(6, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 24u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetS32(7, (int)(*ctx).GetU32(16) << 4);
        (*ctx).SetU64(3, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 16u));
        (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(6));
        (*ctx).SetU64(2, (*ctx).GetU64(7) | (*ctx).GetU64(2));
        // Word 0x4A6434 takes the entry's handle, (entry << 4) | [+8], which is the same form
        // sub_0048A4C0 returns.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 28u, (*ctx).GetU32(2));
        (*ctx).SetU64(6, (*ctx).GetU64(6) - (*ctx).GetU64(3));
        (*ctx).SetS32(28, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 44u));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
        (*ctx).SetU64(8, (*ctx).GetU64(22) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40u));
        (*ctx).SetU64(4, (*ctx).GetU64(7) | (*ctx).GetU64(4));
        (*ctx).SetU64(5, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 32u));
        uint t = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 4760180ul);
        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 48u));
        // The handler at [+40] receives the handle in register 4, [+32] in register 5, count +
        // [+24] - [+16] in register 6 and [+48] in register 7. It also gets the saved incoming
        // register 6 in register 8 and [+44] in register 28.
        RuntimeDispatcher.CallIndirect(t, ctx, ram);
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        bool b5 = !((*ctx).GetU64(5) == (*ctx).GetU64(0));
        (*ctx).SetS32(2, -1);
        // A zero result clears bit 0x2 of the entry's word at +12 (mask 0xFFFFFFFD), and the entry
        // stays out of the list.
        if (!b5)
        {
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
        (*ctx).SetS32(2, -65536);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 65533ul);
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(3));
        }
        else
        {
        bool b6 = !((*ctx).GetU64(5) == (*ctx).GetU64(2));
        (*ctx).SetS32(2, 14744);
        // A result of -1 releases the entry: +8 and +12 are zeroed, and the entry is pushed onto
        // the free list at 0x4A642C through its offset-0 field. The count at 0x4A6428 also drops
        // by one.
        if (!b6)
        {
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(0));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 20u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 16u));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(3));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 20u, (*ctx).GetU32(16));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 16u, (*ctx).GetU32(2));
        }
        else
        {
        (*ctx).SetU64(3, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(16) + 32u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) < (*ctx).GetU64(5) ? 1UL : 0UL);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Any other result is added to [+32] before sub_0048A088 receives the entry. Unsigned
        // results up to 14744 are raised to 14745, so a result of 100 adds 14745 and 20000 adds
        // 20000.
        if ((*ctx).GetU64(2) == 0ul) { (*ctx).SetU64(5, (*ctx).GetU64(23)); }
        (*ctx).SetU64(3, (*ctx).GetU64(3) + (*ctx).GetU64(5));
        (*ctx).SetU64(31, 4760292ul);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU64(3));
        sub_0048A088(ctx, ram);
        }
        }
        (*ctx).SetU64(16, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        // The walk continues with the successor saved before the handler ran and stops when that
        // successor is null.
        b7 = !((*ctx).GetU64(16) == (*ctx).GetU64(0));
        (*ctx).SetS32(2, 268435456);
        } while (b7);
        }
        }
        (*ctx).SetS32(4, (*ctx).GetS32(21) + 25624);
        (*ctx).SetS32(3, -1);
        // Word 0x4A6434 is set to -1 whether or not the walk ran.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 28u, (*ctx).GetU32(3));
        (*ctx).SetS32(2, 268435456);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 4096ul);
        (*ctx).SetS32(3, 268435456);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 4112ul);
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
        (*ctx).SetU64(2, (*ctx).GetU64(16) & 2048ul);
        bool b11 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // The count is rebuilt as in the loop, with the same counter update through sub_00489CE0,
        // and handed to sub_00489EF8 in register 4.
        if (!b11)
        {
        (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(21) + 25624u));
        (*ctx).SetS32(4, -65536);
        (*ctx).SetU64(4, (*ctx).GetU64(4) | 64511ul);
        (*ctx).SetS64(2, (*ctx).GetS64(2) + 1L);
        (*ctx).SetU64(4, (*ctx).GetU64(16) & (*ctx).GetU64(4));
        (*ctx).SetU64(31, 4760388ul);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(21) + 25624u, (*ctx).GetU64(2));
        sub_00489CE0(ctx, ram);
        (*ctx).SetS32(4, 268435456);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 4096u));
        }
        (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(21) + 25624u));
        (*ctx).SetU64(3, (*ctx).GetU64(4) << 32);
        (*ctx).SetU64(3, (*ctx).GetU64(3) >> 32);
        (*ctx).SetU64(4, (*ctx).GetU64(16) & 3ul);
        (*ctx).SetU64(2, (*ctx).GetU64(2) << 16);
        (*ctx).SetS32(4, (int)(*ctx).GetU32(4) << 2);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));
        (*ctx).SetU64(31, 4760432ul);
        (*ctx).SetU64(4, (*ctx).GetU64(2) << ((int)(*ctx).GetU32(4) & 63));
        sub_00489EF8(ctx, ram);
        (*ctx).SetS32(2, 268435456);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4096u));
        (*ctx).SetS32(3, 268435456);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4112u));
        (*ctx).SetU64(2, (*ctx).GetU64(3) & 2048ul);
        bool b12 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // After sub_00489EF8, bit 0x800 is checked once more, with the same counter increment and
        // sub_00489CE0 call.
        if (!b12)
        {
        (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(21) + 25624u));
        (*ctx).SetS32(4, -65536);
        (*ctx).SetU64(4, (*ctx).GetU64(4) | 64511ul);
        (*ctx).SetS64(2, (*ctx).GetS64(2) + 1L);
        (*ctx).SetU64(4, (*ctx).GetU64(3) & (*ctx).GetU64(4));
        (*ctx).SetU64(31, 4760488ul);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(21) + 25624u, (*ctx).GetU64(2));
        sub_00489CE0(ctx, ram);
        (*ctx).SetS32(2, 268435456);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4096u));
        }
        (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(21) + 25624u));
        (*ctx).Cop0[12] |= 65536u;
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(23, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetU64(22, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetU64(21, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetU64(20, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetU64(19, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetU64(18, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetU64(17, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
        // On return, register 2 is zero and the stack pointer is back at its entry value.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
}
