/*
 * These three methods work on a shared CPU register context and emulated RAM. Each opens a stack
 * frame through register 29, saves the registers it overwrites, and restores them before passing
 * register 31 to the dispatcher as the return target. sub_0019B630 passes a buffer at the top of
 * its frame to sub_0035C238, then reads bytes 0 to 7 of it. When byte 0 is zero, it turns
 * packed-decimal bytes into one packed integer in register 2. sub_0019B760 and sub_0019B928 run
 * identical logic: they insert a 4-byte value into a growable array whose header, at the address
 * in register 4, holds begin, end and capacity-end words. With a spare slot they shift elements in
 * place; otherwise they get a buffer of doubled count from sub_001249B0, copy into it and pass the
 * old buffer to sub_003C0540.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Recompiled from 0x0019b630
        /// </summary>
        public static unsafe void sub_0019B630(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the method returns before any frame
            // setup or register write of its own.
            if (RuntimeDispatcher.CheckEntry(0x0019B630u, ctx, ram)) return;

            { ctx->SetS32(29, ctx->GetS32(29) + -48); }
            { Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17)); }
            { Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); }
            { ctx->SetU64(31, 1685060UL); ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); sub_0035C238(ctx, ram); }
            { ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29))); }

            // A nonzero byte 0 skips decoding and returns 0, because register 2 is cleared before
            // the test. Otherwise bytes 3, 2, 1, 7, 6 and 5 are each decoded as packed decimal:
            // high nibble times 10 plus low nibble, masked to 8 bits and written back over the
            // source byte. Byte 4 is never read. Example: 0x47 gives 4 × 10 + 7 = 47. Register 0
            // serves throughout as the zero operand, so adding it is a plain copy.
            bool isZero = ctx->GetU64(3) == ctx->GetU64(0);
            { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); }
            // Register 2 ends as the decoded byte 3 × 3600 + byte 2 × 60 + byte 1, masked to
            // 0x1FFFF in bits 0–16, with byte 5 & 31 in bits 17–21, byte 6 & 15 in bits 22–25 and
            // byte 7 from bit 26 up. Byte 1 is read back from the buffer only after its decoded
            // value is stored, so the sum uses 56 rather than 0x56. Worked: bytes 3, 2, 1 = 0x12,
            // 0x34, 0x56 decode to 12, 34, 56 and sum to 43200 + 2040 + 56 = 45296, below 131071.
            if (isZero)
            {
                { ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 3u)); }
                { ctx->SetS32(9, 10); }
                { ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 2u)); }
                { ctx->SetS32(14, 3600); }
                { ctx->SetS32(2, (int)ctx->GetU32(5) >>> 4); }
                { ctx->SetZ32(10, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 7u)); }
                { ctx->SetS32(3, (int)ctx->GetU32(6) >>> 4); }
                { long prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(9); ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32); }
                { ctx->SetS32(2, (int)ctx->LO); }
                { long prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(9); ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32); }
                { ctx->SetS32(3, (int)ctx->LO); }
                { ctx->SetZ32(12, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1u)); }
                { ctx->SetU64(5, ctx->GetU64(5) & 15UL); }
                { ctx->SetU64(6, ctx->GetU64(6) & 15UL); }
                { ctx->SetZ32(13, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 6u)); }
                { ctx->SetS32(4, (int)ctx->GetU32(10) >>> 4); }
                { ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5)); }
                { ctx->SetZ32(11, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 5u)); }
                { ctx->SetU64(2, ctx->GetU64(2) & 255UL); }
                { ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6)); }
                { ctx->SetS32(5, (int)ctx->GetU32(12) >>> 4); }
                { long prod = (long)ctx->GetS32(4) * (long)ctx->GetS32(9); ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32); }
                { ctx->SetS32(4, (int)ctx->LO); }
                { long prod = (long)ctx->GetS32(5) * (long)ctx->GetS32(9); ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32); }
                { ctx->SetS32(5, (int)ctx->LO); }
                { ctx->SetU64(3, ctx->GetU64(3) & 255UL); }
                { Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 3u, (byte)ctx->GetU32(2)); }
                { ctx->SetS32(8, (int)ctx->GetU32(13) >>> 4); }
                { Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2u, (byte)ctx->GetU32(3)); }
                { long prod = (long)ctx->GetS32(8) * (long)ctx->GetS32(9); ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32); }
                { ctx->SetS32(8, (int)ctx->LO); }
                { ctx->SetS32(7, (int)ctx->GetU32(11) >>> 4); }
                { ctx->SetU64(6, ctx->GetU64(2) & 255UL); }
                { long prod = (long)ctx->GetS32(7) * (long)ctx->GetS32(9); ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32); }
                { ctx->SetS32(7, (int)ctx->LO); }
                { ctx->SetS32(2, 60); }
                { ctx->SetU64(10, ctx->GetU64(10) & 15UL); }
                { ctx->SetU64(12, ctx->GetU64(12) & 15UL); }
                { ctx->SetU64(3, ctx->GetU64(3) & 255UL); }
                { ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(10)); }
                { long prod = (long)ctx->GetS32(3) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32); }
                { ctx->SetS32(3, (int)ctx->LO); }
                { ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(12)); }
                { long prod = (long)ctx->GetS32(6) * (long)ctx->GetS32(14); ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32); }
                { ctx->SetS32(6, (int)ctx->LO); }
                { ctx->SetU64(4, ctx->GetU64(4) & 255UL); }
                { ctx->SetU64(5, ctx->GetU64(5) & 255UL); }
                { ctx->SetU64(13, ctx->GetU64(13) & 15UL); }
                { Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 7u, (byte)ctx->GetU32(4)); }
                { ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(13)); }
                { Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, (byte)ctx->GetU32(5)); }
                { ctx->SetU64(11, ctx->GetU64(11) & 15UL); }
                { ctx->SetU64(8, ctx->GetU64(8) & 255UL); }
                { ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(11)); }
                { ctx->SetU64(2, ctx->GetU64(4) & 255UL); }
                { ctx->SetU64(7, ctx->GetU64(7) & 255UL); }
                { ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3)); }
                { ctx->SetU64(5, ctx->GetU64(8) & 15UL); }
                { ctx->SetZ32(9, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1u)); }
                { ctx->SetS32(2, (int)ctx->GetU32(2) << 26); }
                { ctx->SetS32(5, (int)ctx->GetU32(5) << 22); }
                { ctx->SetU64(3, ctx->GetU64(7) & 31UL); }
                { ctx->SetS32(4, 65536); }
                { ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(9)); }
                { ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5)); }
                { ctx->SetS32(3, (int)ctx->GetU32(3) << 17); }
                { ctx->SetU64(4, ctx->GetU64(4) | 65535UL); }
                { ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3)); }
                { ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(4)); }
                { Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 6u, (byte)ctx->GetU32(8)); }
                { ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6)); }
                { Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 5u, (byte)ctx->GetU32(7)); }
            }

            { ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); }
            { ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); }
            { ctx->SetS32(29, ctx->GetS32(29) + 48); }
            // Register 31 has been reloaded from the frame, so the dispatcher gets the caller's
            // return address, not the 1685060 set for the inner call. Register 2 carries 0 or the
            // packed value.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from 0x0019b760
        /// </summary>
        public static unsafe void sub_0019B760(CpuContext* ctx, byte* ram)
        {
            // Register 4 is the array header: word 0 is begin, word 4 end, word 8 capacity end.
            // Register 5 is the insert position and register 6 the address of the 4-byte value.
            // They are moved into 17, 18 and 19 because those registers are saved in the frame and
            // kept across the calls below.
            if (RuntimeDispatcher.CheckEntry(0x0019B760u, ctx, ram)) return;

            { ctx->SetS32(29, ctx->GetS32(29) + -112); }
            { Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17)); }
            { Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18)); }
            { ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); }
            { Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19)); }
            { ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); }
            { Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16)); }
            { Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20)); }
            { Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21)); }
            { Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); }
            { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); }
            { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)); }

            // End equal to capacity end means no spare slot, so the else path grows the buffer;
            // any other value takes the in-place path.
            bool full = ctx->GetU64(3) == ctx->GetU64(2);
            { ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0)); }
            // In-place path: the last element is copied one slot up to the old end, and
            // sub_0047C384 gets r4 = pos + 4, r5 = pos, r6 = end - 4 - pos. The value is then
            // stored at pos and end advances by 4. Example: begin 0x1000, end 0x100C, pos 0x1004
            // gives r6 = 4 and r4 = 0x1008.
            if (!full)
            {
                { ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(18) ? 1UL : 0UL); }
                // Register 16 becomes the address the value is finally read from; an address below
                // pos is used as given.
                bool below = ctx->GetU64(2) != ctx->GetU64(0);
                { ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0)); }
                // A value address in [pos, end) lies in the range shifted up one slot, and it is
                // read through register 16 only after sub_0047C384 runs, so 4 is added to keep it
                // on the same element.
                if (!below)
                {
                    { ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(3) ? 1UL : 0UL); }
                    { ctx->SetS32(16, ctx->GetS32(19) + 4); }
                    // At this point the value address is at least pos; this restores the
                    // unadjusted address when it is at or past end, outside the shifted range.
                    if (ctx->GetU64(2) == 0UL) ctx->SetU64(16, ctx->GetU64(19));
                }
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu)); }
                { ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); }
                { Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2)); }
                { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); }
                { ctx->SetS32(6, ctx->GetS32(4) + -4); }
                { ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(18)); }
                { ctx->SetU64(31, 1685456UL); ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6)); sub_0047C384(ctx, ram); }
                { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); }
                { Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3)); }
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); }
                { ctx->SetS32(2, ctx->GetS32(2) + 4); }
                { Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2)); }
            }
            else
            {
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); }
                { ctx->SetS32(4, 1); }
                { ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2)); }
                { ctx->SetS32(2, ctx->GetS32(2) >> 2); }
                { ctx->SetS32(3, (int)ctx->GetU32(2) << 1); }
                // Growth path: the new element count is twice the current size, or 1 for an empty
                // array. Example: begin 0x2000, end 0x200C gives size 3, count 6, and 24 bytes in
                // register 2.
                if (ctx->GetU64(2) != 0UL) ctx->SetU64(4, ctx->GetU64(3));

                // A zero count skips sub_001249B0 and leaves both the new begin (r20) and the byte
                // size (r21) at zero.
                bool noCapacity = ctx->GetU64(4) == ctx->GetU64(0);
                { ctx->SetS32(2, (int)ctx->GetU32(4) << 2); }
                // sub_001249B0 gets r4 = header + 12, r5 = byte size, r6 = 4, r7 = 0. Its register
                // 2 becomes the new begin in r20, and r21 keeps the byte size for computing
                // capacity end.
                if (!noCapacity)
                {
                    { ctx->SetS32(6, 4); ctx->SetS32(4, ctx->GetS32(17) + 12); ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); ctx->SetU64(31, 1685536UL); ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0)); sub_001249B0(ctx, ram); }
                    { ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0)); }
                }
                else
                {
                    { ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0)); }
                    { ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0)); }
                }

                { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); }
                { ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); }
                { ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(5)); }
                { ctx->SetU64(31, 1685572UL); ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); sub_00463750(ctx, ram); }
                { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); }
                { ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16)); }
                { ctx->SetS32(4, ctx->GetS32(2) + 4); }
                { ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); }
                { Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); }
                { ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); }
                { ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18)); }
                { ctx->SetU64(31, 1685608UL); ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); sub_00463750(ctx, ram); }
                { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); }
                { ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16)); }
                { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); }
                { ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL); }
                // Copying is split around pos. sub_00463750 first gets (new begin, old begin, pos
                // - begin), and the value is stored at its register 2 plus that offset. It then
                // gets (that slot + 4, pos, end - pos). The new end is register 2 from the second
                // call plus end - pos.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    { ctx->SetS32(3, ctx->GetS32(3) + 4); }
                    // Starting from begin + 4, register 3 steps by 4 until it is no longer below
                    // end; the loop reads and writes no memory, and for begin 0x2000, end 0x200C
                    // it stops at 0x200C.
                    while (true)
                    {
                        { ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL); }
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        { ctx->SetS32(3, ctx->GetS32(3) + 4); }
                    }
                }
                { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); }

                // The old begin is reloaded from the header because the calls above may leave
                // other values in registers 2 to 7. A zero begin means there is no previous
                // buffer, so sub_003C0540 is called only when one exists.
                bool noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
                { ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21)); }
                // sub_003C0540 gets the old begin in r4. Capacity end (r20 + r21) is rebuilt in
                // register 2 afterwards, because the call may leave its own value there, while r20
                // and r21 persist as saved registers.
                if (!noOldBuffer)
                {
                    { ctx->SetU64(31, 1685684UL); sub_003C0540(ctx, ram); }
                    { ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21)); }
                }
                { Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16)); }
                { Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2)); }
                { Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20)); }
            }

            { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); }
            { ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); }
            { ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); }
            { ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); }
            { ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); }
            { ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); }
            { ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); }
            { ctx->SetS32(29, ctx->GetS32(29) + 112); }
            // Restores r16–r21 and the return address, pops the 112-byte frame and returns; the
            // header's three words are the only result.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from 0x0019b928
        /// </summary>
        public static unsafe void sub_0019B928(CpuContext* ctx, byte* ram)
        {
            // This is the same insert routine as sub_0019B760, step for step; only the return
            // addresses loaded into register 31 before each call differ, so edits to one body
            // apply equally to the other.
            if (RuntimeDispatcher.CheckEntry(0x0019B928u, ctx, ram)) return;

            { ctx->SetS32(29, ctx->GetS32(29) + -112); }
            { Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17)); }
            { Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18)); }
            { ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); }
            { Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19)); }
            { ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); }
            { Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16)); }
            { Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20)); }
            { Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21)); }
            { Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); }
            { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); }
            { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)); }

            // The array is full when end equals capacity end (words 4 and 8 of the header in r17).
            bool full = ctx->GetU64(3) == ctx->GetU64(2);
            { ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0)); }
            // With room left, [pos, end) is shifted up one slot through sub_0047C384, the value is
            // stored at pos, and end grows by 4.
            if (!full)
            {
                { ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(18) ? 1UL : 0UL); }
                // A value address below pos is read unchanged after the shift.
                bool below = ctx->GetU64(2) != ctx->GetU64(0);
                { ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0)); }
                // A value address inside [pos, end) moves with the shifted elements, so 4 is added
                // to it.
                if (!below)
                {
                    { ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(3) ? 1UL : 0UL); }
                    { ctx->SetS32(16, ctx->GetS32(19) + 4); }
                    // The +4 is undone for a value address at or past end, which lies outside the
                    // shifted range.
                    if (ctx->GetU64(2) == 0UL) ctx->SetU64(16, ctx->GetU64(19));
                }
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu)); }
                { ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); }
                { Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2)); }
                { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); }
                { ctx->SetS32(6, ctx->GetS32(4) + -4); }
                { ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(18)); }
                { ctx->SetU64(31, 1685912UL); ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6)); sub_0047C384(ctx, ram); }
                { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); }
                { Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3)); }
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); }
                { ctx->SetS32(2, ctx->GetS32(2) + 4); }
                { Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2)); }
            }
            else
            {
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); }
                { ctx->SetS32(4, 1); }
                { ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2)); }
                { ctx->SetS32(2, ctx->GetS32(2) >> 2); }
                { ctx->SetS32(3, (int)ctx->GetU32(2) << 1); }
                // The new count is 2 × (end - begin) / 4, or 1 when empty; for example, end -
                // begin = 8 gives 2 elements, a count of 4 and 16 bytes.
                if (ctx->GetU64(2) != 0UL) ctx->SetU64(4, ctx->GetU64(3));

                // A zero count leaves the new begin and byte size at zero without calling
                // sub_001249B0.
                bool noCapacity = ctx->GetU64(4) == ctx->GetU64(0);
                { ctx->SetS32(2, (int)ctx->GetU32(4) << 2); }
                // The register 2 result of sub_001249B0 becomes the new begin, and r21 keeps the
                // requested byte size.
                if (!noCapacity)
                {
                    { ctx->SetS32(6, 4); ctx->SetS32(4, ctx->GetS32(17) + 12); ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); ctx->SetU64(31, 1685992UL); ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0)); sub_001249B0(ctx, ram); }
                    { ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0)); }
                }
                else
                {
                    { ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0)); }
                    { ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0)); }
                }

                { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); }
                { ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); }
                { ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(5)); }
                { ctx->SetU64(31, 1686028UL); ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); sub_00463750(ctx, ram); }
                { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))); }
                { ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16)); }
                { ctx->SetS32(4, ctx->GetS32(2) + 4); }
                { ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); }
                { Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3)); }
                { ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); }
                { ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18)); }
                { ctx->SetU64(31, 1686064UL); ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); sub_00463750(ctx, ram); }
                { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); }
                { ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16)); }
                { ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); }
                { ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL); }
                // The new end is the second sub_00463750 result plus end - pos; this loop only
                // advances register 3 from begin + 4 up to end.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    { ctx->SetS32(3, ctx->GetS32(3) + 4); }
                    while (true)
                    {
                        { ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL); }
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        { ctx->SetS32(3, ctx->GetS32(3) + 4); }
                    }
                }
                { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); }

                // An old begin of zero means there is nothing to pass to sub_003C0540.
                bool noOldBuffer = ctx->GetU64(4) == ctx->GetU64(0);
                { ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21)); }
                // Capacity end is recomputed after the call because register 2 is not kept across
                // it.
                if (!noOldBuffer)
                {
                    { ctx->SetU64(31, 1686140UL); sub_003C0540(ctx, ram); }
                    { ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21)); }
                }
                { Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16)); }
                { Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2)); }
                { Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20)); }
            }

            { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); }
            { ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); }
            { ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); }
            { ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); }
            { ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); }
            { ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); }
            { ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); }
            { ctx->SetS32(29, ctx->GetS32(29) + 112); }
            // Register 31 again holds the caller's return address, popped from the 112-byte frame.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
