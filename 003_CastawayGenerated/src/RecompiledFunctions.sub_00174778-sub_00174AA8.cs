//GENERATED - DO NOT TOUCH
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function start: 0x00174778
    public static unsafe void sub_00174778(CpuContext* ctx, byte* ram)
    {
        // RuntimeDispatcher.CheckEntry gets this function's own guest address, 0x00174778. When it
        // returns true the whole body is skipped, before the stack pointer moves, so nothing needs
        // restoring.
        if (RuntimeDispatcher.CheckEntry(1525624u, ctx, ram)) return;
        // Opens a 112-byte frame. s0–s5 (registers 16–21) are saved as full 128-bit values at
        // offsets 16 to 96, and ra at offset 0. The epilogue reloads them from the same offsets
        // before releasing the frame.
        ctx->SetS32(29, (ctx->GetS32(29) + (-112)));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 80u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 64u), ctx->GetVec(18));
        // s1 = a0 is the address of a three-word header: begin at +0, end at +4 and capacity end
        // at +8. Elements in this function are 4 bytes wide.
        ctx->SetU64(17, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 48u), ctx->GetVec(19));
        // s2 = a1 is the insert position inside [begin, end].
        ctx->SetU64(18, ((ctx->GetU64(5)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 96u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 32u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 16u), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 4u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 8u)));
        // When end equals capacity end there is no free slot, so the else branch builds a larger
        // block. Otherwise the value is inserted in place.
        bool atCapacity = (ctx->GetU64(3)) == (ctx->GetU64(2));
        // s3 = a2 points at the 32-bit value to insert. That value may itself lie inside the range
        // that is about to move.
        ctx->SetU64(19, ((ctx->GetU64(6)) + (ctx->GetU64(0))));
        if (!atCapacity) {
        // Chooses the address the value is read from after the shift. A value below pos does not
        // move, so s0 = s3.
        ctx->SetU64(2, ((ctx->GetU64(19)) < (ctx->GetU64(18)) ? 1UL : 0UL));
        if (!((ctx->GetU64(2)) == (ctx->GetU64(0)))) { // bnel
        ctx->SetU64(16, ((ctx->GetU64(19)) + (ctx->GetU64(0))));
        }
        else
        {
        // A value in [pos, end) moves up one slot during the shift, so s0 = s3 + 4; at or past end
        // it stays at s3. Example: pos 0x1004, end 0x1010 and s3 0x1008 give s0 = 0x100C.
        ctx->SetU64(2, ((ctx->GetU64(19)) < (ctx->GetU64(3)) ? 1UL : 0UL));
        ctx->SetS32(16, ((ctx->GetS32(19)) + 4));
        if ((ctx->GetU64(2)) == (0UL)) { // beq
        ctx->SetU64(16, ((ctx->GetU64(19)) + (ctx->GetU64(0))));
        }
        }
        // Copies the last element into the free slot at end first. The following call then only
        // deals with the elements strictly before end - 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3)) - 4u)));
        ctx->SetU64(5, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 4u)));
        // a2 = end - 4 - pos bytes and a0 = end - a2 = pos + 4, with a1 = pos. Example: pos 0x1004
        // and end 0x1010 give a2 = 8 and a0 = 0x1008. The range [0x1004, 0x100C) is passed
        // together with a destination one slot higher.
        ctx->SetS32(6, ((ctx->GetS32(4)) + (-4)));
        ctx->SetS32(6, ((ctx->GetS32(6)) - (ctx->GetS32(18))));
        // ra is set to a guest address inside this function before each call, the address the
        // guest call returns to.
        ctx->SetU64(31, 1525736UL); // reloc const
        ctx->SetS32(4, ((ctx->GetS32(4)) - (ctx->GetS32(6))));
        sub_0047C384(ctx, ram);
        // The value is read through the adjusted pointer s0 and stored at pos. Then end grows by
        // 4; begin and capacity end stay unchanged.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 4u)));
        ctx->SetS32(2, ((ctx->GetS32(2)) + 4));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17)) + 4u), ctx->GetU32(2));
        }
        else
        {
        // Growth path. The current count is (end - begin) >> 2. The new count is twice that, or 1
        // when the count is 0, because the bnel replaces the preset a0 = 1 only when the count is
        // nonzero. Example: 3 elements (12 bytes) grow to 6 (24 bytes); an empty header grows to 1
        // element (4 bytes).
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
        ctx->SetS32(4, 1);
        ctx->SetS32(2, ((ctx->GetS32(3)) - (ctx->GetS32(2))));
        ctx->SetS32(2, ((ctx->GetS32(2)) >> (2 & 31)));
        ctx->SetS32(3, (int)((uint)(ctx->GetU32(2)) << (1 & 31)));
        if (!((ctx->GetU64(2)) == (0UL))) { // bnel
        ctx->SetU64(4,((ctx->GetU64(3))));
        }
        ctx->SetS32(2, (int)((uint)(ctx->GetU32(4)) << (2 & 31)));
        // sub_003C0748 receives the new byte size in a0, with a2 and a3 cleared and fixed values
        // in a1, t0 and t1. s5 keeps the byte size and s4 takes the returned v0 as the new block.
        if (!((ctx->GetU64(4)) == (0UL))) {
        ctx->SetS32(5, 4915200);
        ctx->SetS32(8, 4915200);
        ctx->SetS32(5, ((ctx->GetS32(5)) + (-1984)));
        ctx->SetS32(8, ((ctx->GetS32(8)) + (-1976)));
        ctx->SetU64(4, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
        ctx->SetU64(6, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetU64(7, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetS32(9, 209);
        ctx->SetU64(31, 1525832UL); // reloc const
        ctx->SetU64(21, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
        sub_003C0748(ctx, ram);
        ctx->SetU64(20, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
        }
        else
        {
        // With a zero count, the new block and its size are both 0, so the capacity end computed
        // later is also 0.
        ctx->SetU64(20, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetU64(21, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        }
        // First copy: a0 = new block, a1 = old begin, and a2 = s0 = pos - begin bytes, the
        // elements before the insert position.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
        ctx->SetU64(4, ((ctx->GetU64(20)) + (ctx->GetU64(0))));
        ctx->SetS32(16, ((ctx->GetS32(18)) - (ctx->GetS32(5))));
        ctx->SetU64(31, 1525868UL); // reloc const
        ctx->SetU64(6, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        sub_00463750(ctx, ram);
        // The insert slot is the v0 left by sub_00463750 plus pos - begin, and a0 points one
        // element past it for the next copy. The value is read through the original s3 before the
        // old begin is handed to sub_003C0540.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19))));
        ctx->SetS32(2, ((ctx->GetS32(2)) + (ctx->GetS32(16))));
        ctx->SetS32(4, ((ctx->GetS32(2)) + 4));
        ctx->SetU64(5, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        // Second copy: a1 = pos and a2 = end - pos bytes, the elements from pos onward, placed
        // after the new element. The new end is that call's v0 plus the same byte count.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 4u)));
        ctx->SetS32(16, ((ctx->GetS32(16)) - (ctx->GetS32(18))));
        ctx->SetU64(31, 1525904UL); // reloc const
        ctx->SetU64(6, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 4u)));
        ctx->SetS32(16, ((ctx->GetS32(2)) + (ctx->GetS32(16))));
        // If begin < end, the loop below only steps v1 from begin in 4-byte steps until it reaches
        // the old end, writing no memory. On both paths a0 is then reloaded with the old begin.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
        ctx->SetU64(2, ((ctx->GetU64(3)) < (ctx->GetU64(4)) ? 1UL : 0UL));
        if ((ctx->GetU64(2)) == (0UL)) { // beq
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
        }
        else
        {
        ctx->SetS32(3, ((ctx->GetS32(3)) + 4));
        while (true)
        {
        ctx->SetU64(2, ((ctx->GetU64(3)) < (ctx->GetU64(4)) ? 1UL : 0UL));
        if ((ctx->GetU64(2)) == (0UL)) break;
        ctx->SetS32(3, ((ctx->GetS32(3)) + 4));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
        }
        // v0 = new capacity end (block + byte size). It is computed again after the call because
        // v0 is that call's return register.
        ctx->SetS32(2, ((ctx->GetS32(20)) + (ctx->GetS32(21))));
        // sub_003C0540 gets the old begin only when it is nonzero, so a header that never had
        // storage skips the call.
        if (!((ctx->GetU64(4)) == (0UL))) {
        ctx->SetU64(31, 1525980UL); // reloc const
        sub_003C0540(ctx, ram);
        ctx->SetS32(2, ((ctx->GetS32(20)) + (ctx->GetS32(21))));
        }
        // Publishes the new header: end, capacity end, then begin.
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17)) + 4u), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17)) + 8u), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), ctx->GetU32(20));
        }
        // Exit shared by both paths: restores s0–s5 and ra, frees the frame and returns through
        // RuntimeDispatcher.OnReturn with the restored ra.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 96u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 48u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 32u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ((ctx->GetS32(29)) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function start: 0x00174910
    public static unsafe void sub_00174910(CpuContext* ctx, byte* ram)
    {
        // Performs the same insert steps as sub_00174778. Only the guest addresses given to
        // CheckEntry and loaded into ra differ, so the notes on that function hold here too.
        if (RuntimeDispatcher.CheckEntry(1526032u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + (-112)));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 80u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 64u), ctx->GetVec(18));
        ctx->SetU64(17, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 48u), ctx->GetVec(19));
        ctx->SetU64(18, ((ctx->GetU64(5)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 96u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 32u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 16u), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 4u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 8u)));
        // Same header layout and 4-byte elements. A full block takes the reallocation branch;
        // otherwise the value is placed at pos after the tail moves up one slot.
        bool atCapacity = (ctx->GetU64(3)) == (ctx->GetU64(2));
        ctx->SetU64(19, ((ctx->GetU64(6)) + (ctx->GetU64(0))));
        if (!atCapacity) {
        ctx->SetU64(2, ((ctx->GetU64(19)) < (ctx->GetU64(18)) ? 1UL : 0UL));
        if (!((ctx->GetU64(2)) == (ctx->GetU64(0)))) { // bnel
        ctx->SetU64(16, ((ctx->GetU64(19)) + (ctx->GetU64(0))));
        }
        else
        {
        // Same alias handling: a value inside [pos, end) is read 4 bytes higher after the shift.
        ctx->SetU64(2, ((ctx->GetU64(19)) < (ctx->GetU64(3)) ? 1UL : 0UL));
        ctx->SetS32(16, ((ctx->GetS32(19)) + 4));
        if ((ctx->GetU64(2)) == (0UL)) { // beq
        ctx->SetU64(16, ((ctx->GetU64(19)) + (ctx->GetU64(0))));
        }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3)) - 4u)));
        ctx->SetU64(5, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 4u)));
        ctx->SetS32(6, ((ctx->GetS32(4)) + (-4)));
        ctx->SetS32(6, ((ctx->GetS32(6)) - (ctx->GetS32(18))));
        ctx->SetU64(31, 1526144UL); // reloc const
        ctx->SetS32(4, ((ctx->GetS32(4)) - (ctx->GetS32(6))));
        sub_0047C384(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 4u)));
        ctx->SetS32(2, ((ctx->GetS32(2)) + 4));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17)) + 4u), ctx->GetU32(2));
        }
        else
        {
        // Same growth rule: double the element count, or 1 element when the header is empty.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
        ctx->SetS32(4, 1);
        ctx->SetS32(2, ((ctx->GetS32(3)) - (ctx->GetS32(2))));
        ctx->SetS32(2, ((ctx->GetS32(2)) >> (2 & 31)));
        ctx->SetS32(3, (int)((uint)(ctx->GetU32(2)) << (1 & 31)));
        if (!((ctx->GetU64(2)) == (0UL))) { // bnel
        ctx->SetU64(4,((ctx->GetU64(3))));
        }
        ctx->SetS32(2, (int)((uint)(ctx->GetU32(4)) << (2 & 31)));
        if (!((ctx->GetU64(4)) == (0UL))) {
        ctx->SetS32(5, 4915200);
        ctx->SetS32(8, 4915200);
        ctx->SetS32(5, ((ctx->GetS32(5)) + (-1984)));
        ctx->SetS32(8, ((ctx->GetS32(8)) + (-1976)));
        ctx->SetU64(4, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
        ctx->SetU64(6, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetU64(7, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetS32(9, 209);
        ctx->SetU64(31, 1526240UL); // reloc const
        ctx->SetU64(21, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
        sub_003C0748(ctx, ram);
        ctx->SetU64(20, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
        }
        else
        {
        ctx->SetU64(20, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetU64(21, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
        ctx->SetU64(4, ((ctx->GetU64(20)) + (ctx->GetU64(0))));
        ctx->SetS32(16, ((ctx->GetS32(18)) - (ctx->GetS32(5))));
        ctx->SetU64(31, 1526276UL); // reloc const
        ctx->SetU64(6, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        sub_00463750(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19))));
        ctx->SetS32(2, ((ctx->GetS32(2)) + (ctx->GetS32(16))));
        ctx->SetS32(4, ((ctx->GetS32(2)) + 4));
        ctx->SetU64(5, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 4u)));
        ctx->SetS32(16, ((ctx->GetS32(16)) - (ctx->GetS32(18))));
        ctx->SetU64(31, 1526312UL); // reloc const
        ctx->SetU64(6, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 4u)));
        ctx->SetS32(16, ((ctx->GetS32(2)) + (ctx->GetS32(16))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
        ctx->SetU64(2, ((ctx->GetU64(3)) < (ctx->GetU64(4)) ? 1UL : 0UL));
        if ((ctx->GetU64(2)) == (0UL)) { // beq
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
        }
        else
        {
        ctx->SetS32(3, ((ctx->GetS32(3)) + 4));
        while (true)
        {
        ctx->SetU64(2, ((ctx->GetU64(3)) < (ctx->GetU64(4)) ? 1UL : 0UL));
        if ((ctx->GetU64(2)) == (0UL)) break;
        ctx->SetS32(3, ((ctx->GetS32(3)) + 4));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
        }
        // v0 holds the new capacity end. It is computed again after sub_003C0540 because that call
        // may leave a different v0.
        ctx->SetS32(2, ((ctx->GetS32(20)) + (ctx->GetS32(21))));
        if (!((ctx->GetU64(4)) == (0UL))) {
        ctx->SetU64(31, 1526388UL); // reloc const
        sub_003C0540(ctx, ram);
        ctx->SetS32(2, ((ctx->GetS32(20)) + (ctx->GetS32(21))));
        }
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17)) + 4u), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17)) + 8u), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)), ctx->GetU32(20));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 96u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 48u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 32u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ((ctx->GetS32(29)) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function start: 0x00174AA8
    public static unsafe void sub_00174AA8(CpuContext* ctx, byte* ram)
    {
        // Entry check with this function's own guest address, 0x00174AA8, handled the same way as
        // in the two insert functions.
        if (RuntimeDispatcher.CheckEntry(1526440u, ctx, ram)) return;
        // 96-byte frame holding s0–s4 at offsets 16 to 80 and ra at offset 0.
        ctx->SetS32(29, (ctx->GetS32(29) + (-96)));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 80u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 64u), ctx->GetVec(17));
        // s0 = a0 is a header with the same begin, end and capacity-end layout, but here elements
        // are 8 bytes wide. a1 is a requested element count.
        ctx->SetU64(16, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 48u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 32u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29)) + 16u), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Capacity in elements is (capacity end - begin) >> 3, compared unsigned with a1. Only a
        // smaller capacity leads to a new block; otherwise the function just restores registers
        // and leaves the header untouched. Example: begin 0x2000 and capacity end 0x2020 give 4,
        // so a request of 4 or fewer does nothing.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16)) + 8u)));
        ctx->SetS32(2, ((ctx->GetS32(2)) - (ctx->GetS32(19))));
        ctx->SetS32(2, ((ctx->GetS32(2)) >> (3 & 31)));
        ctx->SetU64(2, ((ctx->GetU64(2)) < (ctx->GetU64(5)) ? 1UL : 0UL));
        if ((ctx->GetU64(2)) == (0UL)) { // beq
        // This path restores s0 itself. The growth path does the same at its end, and both then
        // reach the shared restore of s1–s4 and ra.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 80u)));
        }
        else
        {
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16)) + 4u)));
        // Asks sub_003C0748 for a1 * 8 bytes, with the same fixed extra arguments as the insert
        // functions. s4 keeps the byte size and s1 the returned block.
        if (!((ctx->GetU64(5)) == (0UL))) {
        ctx->SetS32(2, (int)((uint)(ctx->GetU32(5)) << (3 & 31)));
        ctx->SetS32(8, 4915200);
        ctx->SetS32(5, 4915200);
        ctx->SetS32(8, ((ctx->GetS32(8)) + (-1976)));
        ctx->SetS32(5, ((ctx->GetS32(5)) + (-1984)));
        ctx->SetU64(4, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
        ctx->SetU64(6, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetU64(7, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetS32(9, 209);
        ctx->SetU64(31, 1526552UL); // reloc const
        ctx->SetU64(20, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
        sub_003C0748(ctx, ram);
        ctx->SetU64(17, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
        }
        else
        {
        ctx->SetU64(17, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        ctx->SetU64(20, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
        }
        // Copies each 8-byte element from [begin, end) into the new block. The left/right load and
        // store pairs move 8 bytes at addresses that need not be 8-aligned. Register 5 serves as
        // scratch because the request count is no longer read. When begin equals end, nothing is
        // copied.
        ctx->SetU64(2, ((ctx->GetU64(19)) + (ctx->GetU64(0))));
        ctx->SetU64(3, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
        if (!((ctx->GetU64(2)) == (ctx->GetU64(18)))) { // bne
        ctx->SetU64(4, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
        while (true)
        {
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ((ctx->GetU32(2)) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ((ctx->GetU32(3)) + 7u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));
        ctx->SetS32(2, ((ctx->GetS32(2)) + 8));
        {
        // The end test is taken before v1 advances, so both pointers step together and the loop
        // stops once v0 reaches the old end.
        bool __cond = ((ctx->GetU64(2)) == (ctx->GetU64(4)));
        ctx->SetS32(3, ((ctx->GetS32(3)) + 8));
        if (__cond) break;
        }
        }
        }
        // This loop only walks v1 over the old range in 8-byte steps and writes nothing. a0 is
        // reloaded with the old begin on both paths.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16)) + 4u)));
        ctx->SetU64(2, ((ctx->GetU64(3)) < (ctx->GetU64(4)) ? 1UL : 0UL));
        if ((ctx->GetU64(2)) == (0UL)) { // beq
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
        }
        else
        {
        ctx->SetS32(3, ((ctx->GetS32(3)) + 8));
        while (true)
        {
        ctx->SetU64(2, ((ctx->GetU64(3)) < (ctx->GetU64(4)) ? 1UL : 0UL));
        {
        bool __cond = ((ctx->GetU64(2)) == (0UL));
        ctx->SetS32(3, ((ctx->GetS32(3)) + 8));
        if (__cond) break;
        }
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
        }
        // sub_003C0540 gets the old begin only when it is nonzero. The old end is read from the
        // header afterward, which is still unchanged at that point.
        if ((ctx->GetU64(4)) == (0UL)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16)) + 4u)));
        }
        else
        {
        ctx->SetU64(31, 1526684UL); // reloc const
        sub_003C0540(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16)) + 4u)));
        }
        // New header: capacity end = block + byte size, begin = block, and end = block + old byte
        // length rounded down to a multiple of 8. Example: old begin 0x2000, old end 0x2018,
        // request 6 and block B give end B + 24 and capacity end B + 48.
        ctx->SetS32(3, ((ctx->GetS32(17)) + (ctx->GetS32(20))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16)) + 8u), ctx->GetU32(3));
        ctx->SetS32(2, ((ctx->GetS32(2)) - (ctx->GetS32(4))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(17));
        ctx->SetS32(2, ((ctx->GetS32(2)) >> (3 & 31)));
        ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) << (3 & 31)));
        ctx->SetS32(2, ((ctx->GetS32(17)) + (ctx->GetS32(2))));
        Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16)) + 4u), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 80u)));
        }
        // Shared exit: restores s1–s4 and ra, releases the 96-byte frame and returns through
        // RuntimeDispatcher.OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 48u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 32u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ((ctx->GetS32(29)) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
