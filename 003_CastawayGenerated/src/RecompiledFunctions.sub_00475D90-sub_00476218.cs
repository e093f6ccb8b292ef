/*
 * Seven routines work on a CpuContext register file and a byte RAM image, and each starts with a
 * RuntimeDispatcher.CheckEntry guard. Each ends through RuntimeDispatcher.OnReturn with slot 31,
 * or through a tail call after restoring its frame. Slot 29 serves as the stack pointer, and the
 * slots a routine changes are spilled to its frame and reloaded before it leaves. sub_00475E88,
 * sub_00475F00 and sub_00476218 call sub_004894F0, then store the slot-4 argument to a fixed
 * address while bit 16 is set in a value copied from 0x1000F520 to 0x1000F590. sub_00475F78 copies
 * nine fixed-address words into a buffer and sub_00476060 reads the same offsets to write values
 * back, while sub_004761B0 waits on or samples the word at 0x10002010. sub_00475D90 fills two
 * arrays in a structure through repeated calls to sub_00473738.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes a structure pointer in slot 4 and picks an entry count of 1, 2 or 3 from the words
        /// at offsets 332, 388, 392 and 404. For each index it calls sub_00473738 four times,
        /// storing the first result in the array at offset 412 and the third in the array at offset
        /// 424.
        /// </summary>
        public static void sub_00475D90(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true for this entry address, the whole body, frame setup
            // included, is skipped.
            if (RuntimeDispatcher.CheckEntry(0x475D90, ctx, ram)) return;
            // Opens a 112-byte frame; the seven saved slots sit at offsets 0 through 96 in 16-byte
            // steps and are reloaded from the same offsets at the end.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ulong)ctx->GetU64(17));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96), (ulong)ctx->GetU64(31));
            // Slot 17 keeps the structure pointer for the whole routine, since slot 4 is reset
            // before every call.
            ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 80), (ulong)ctx->GetU64(21));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), (ulong)ctx->GetU64(20));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), (ulong)ctx->GetU64(19));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), (ulong)ctx->GetU64(18));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)ctx->GetU64(16));
            // A zero word at offset 332 makes the count depend on offset 388 being 3; a nonzero
            // one makes it depend on offsets 404 and 392.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 332)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 388)));
            ctx->SetS32(2, (int)(3));
            // With offset 388 equal to 3, the count is 3 if offset 404 is nonzero, else 2; any
            // other value at 388 gives 1.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 404)));
            ctx->SetS32(19, (int)(2));
            // Slot 3 still holds 3 here, so the conditional move raises the count from 2 to 3.
            if (ctx->GetU64(2) != 0) ctx->SetU64(19, (ulong)ctx->GetU64(3));
            }
            else
            {
            ctx->SetS32(19, (int)(1));
            }
            }
            else
            {
            // Offset 332 nonzero: the count is 1 if offset 404 is zero, otherwise 3 when offset
            // 392 is nonzero and 2 when it is zero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 404)));
            bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(19, (int)(2));
            if (b1)
            {
            ctx->SetS32(19, (int)(1));
            }
            else
            {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 392)));
            ctx->SetS32(2, (int)(3));
            // Slot 2 was just set to 3, so a nonzero word at offset 392 raises the count from 2 to
            // 3.
            if (ctx->GetU64(3) != 0) ctx->SetU64(19, (ulong)ctx->GetU64(2));
            }
            }
            // Every branch above leaves slot 19 at 1, 2 or 3, so the loop body always runs at
            // least once; slot 18 is the index, starting at 0.
            bool b0 = ctx->GetS64(19) <= 0;
            ctx->SetU64(18, (ulong)(0));
            if (!b0)
            {
            // 412 + 4*3 = 424, so the first array holds exactly three words before the second
            // begins at offset 424, matching the largest possible count.
            ctx->SetS32(21, (int)(ctx->GetS32(17) + 412));
            ctx->SetS32(20, (int)(ctx->GetS32(17) + 424));
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            bool more;
            do
            {
            // Before each call, slot 4 is set to the structure pointer, slot 5 to 16 or 1, and
            // slot 31 to a return address inside this routine's range.
            ctx->SetU64(31, (ulong)(4677144));
            ctx->SetS32(5, (int)(16));
            sub_00473738(ctx, ram);
            // Slot 16 is the byte offset index*4 and is reused after the increment, so both arrays
            // get the same index; index 2 writes offsets 420 and 432.
            ctx->SetS32(16, (int)(ctx->GetU32(18) << 2));
            ctx->SetS32(3, (int)(ctx->GetS32(21) + ctx->GetS32(16)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            // Stores the slot-2 value left by the first call into the offset-412 array.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), (uint)ctx->GetU32(2));
            ctx->SetU64(31, (ulong)(4677168));
            ctx->SetS32(5, (int)(1));
            // Results of the two calls made with slot 5 = 1 are not stored anywhere.
            sub_00473738(ctx, ram);
            // The index is incremented between the two halves of the body, but slot 16 still
            // carries the old offset for the second store.
            ctx->SetS32(18, (int)(ctx->GetS32(18) + 1));
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(4677184));
            ctx->SetS32(5, (int)(16));
            sub_00473738(ctx, ram);
            ctx->SetS32(16, (int)(ctx->GetS32(20) + ctx->GetS32(16)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            // Second array entry, at offset 424 plus the same index*4.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), (uint)ctx->GetU32(2));
            ctx->SetU64(31, (ulong)(4677204));
            ctx->SetS32(5, (int)(1));
            sub_00473738(ctx, ram);
            // Continues while index < count, compared as signed 64-bit values; a count of 2 runs
            // indices 0 and 1.
            ctx->SetU64(3, (ulong)((ctx->GetS64(18) < (long)(ctx->GetS64(19)) ? 1 : 0)));
            more = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            } while (more);
            }
            // Reloads the saved slots, releases the 112-byte frame and passes the restored slot 31
            // to OnReturn.
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetU64(21, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetU64(20, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetU64(19, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetU64(18, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetU64(17, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(16, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls sub_004894F0, then stores the slot-4 argument to 0x1000B000. The store is
        /// bracketed by two writes to 0x1000F590, the first with bit 16 set in the value read from
        /// 0x1000F520 and the second with it cleared. A nonzero slot 2 from sub_004894F0 ends in a
        /// tail call to sub_00489540.
        /// </summary>
        public static void sub_00475E88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x475E88, ctx, ram)) return;
            // The 32-byte frame holds slot 16 at offset 0 and slot 31 at offset 16.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)ctx->GetU64(16));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ulong)ctx->GetU64(31));
            ctx->SetU64(31, (ulong)(4677276));
            // Slot 16 carries the argument across the call to sub_004894F0.
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            sub_004894F0(ctx, ram);
            // Both bases start at 0x10000000; OR-ing in 62752 and 62864 gives 0x1000F520 and
            // 0x1000F590.
            ctx->SetS32(6, (int)268435456);
            ctx->SetS32(7, (int)268435456);
            ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 62752));
            ctx->SetS32(8, (int)65536);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
            ctx->SetU64(7, (ulong)(ctx->GetU64(7) | 62864));
            ctx->SetS32(4, (int)268435456);
            // -131072 is 0xFFFE0000; OR-ing in 65535 yields the mask 0xFFFEFFFF, which clears only
            // bit 16.
            ctx->SetS32(5, (int)-131072);
            // Sets bit 16 (slot 8 = 0x10000) in the word read from 0x1000F520 and writes it to
            // 0x1000F590 before the argument store.
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) | ctx->GetU64(8)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 45056));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 0), (uint)ctx->GetU32(3));
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 65535));
            // Argument store to 0x1000B000 (45056 = 0xB000), placed between the two writes to
            // 0x1000F590.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0), (uint)ctx->GetU32(16));
            // Re-reads 0x1000F520 instead of reusing the earlier value, then writes it back with
            // bit 16 cleared.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(5)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 0), (uint)ctx->GetU32(3));
            // No step since the call writes slot 2, so this tests the value sub_004894F0 left
            // there.
            bool b2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            // The frame and slot 16 are restored and slot 31 holds the caller's return address, so
            // sub_00489540 runs as a tail call and OnReturn is skipped on this path.
            if (!b2) { ctx->SetU64(16, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); ctx->SetS32(29, (int)(ctx->GetS32(29) + 32)); sub_00489540(ctx, ram); return; }
            ctx->SetU64(16, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same sequence as sub_00475E88, except the argument is stored to 0x1000B400.
        /// </summary>
        public static void sub_00475F00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x475F00, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)ctx->GetU64(16));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ulong)ctx->GetU64(31));
            ctx->SetU64(31, (ulong)(4677396));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            sub_004894F0(ctx, ram);
            ctx->SetS32(6, (int)268435456);
            ctx->SetS32(7, (int)268435456);
            ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 62752));
            ctx->SetS32(8, (int)65536);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
            ctx->SetU64(7, (ulong)(ctx->GetU64(7) | 62864));
            ctx->SetS32(4, (int)268435456);
            ctx->SetS32(5, (int)-131072);
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) | ctx->GetU64(8)));
            // 46080 = 0xB400, the only target that differs from sub_00475E88.
            ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 46080));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 0), (uint)ctx->GetU32(3));
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 65535));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0), (uint)ctx->GetU32(16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(5)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 0), (uint)ctx->GetU32(3));
            bool b3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            // A nonzero slot 2 from sub_004894F0 ends in a tail call to sub_00489540, as in
            // sub_00475E88.
            if (!b3) { ctx->SetU64(16, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); ctx->SetS32(29, (int)(ctx->GetS32(29) + 32)); sub_00489540(ctx, ram); return; }
            ctx->SetU64(16, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Fills a nine-word buffer at the slot-4 pointer, writing 1 through sub_00475F00 and 0
        /// through sub_00475E88 along the way. Offsets 0 to 32 receive the words at 0x1000B410,
        /// 0x1000B430, 0x1000B420, 0x1000B400, 0x1000B010, 0x1000B020, 0x1000B000, 0x10002020 and
        /// 0x10002010, in that order.
        /// </summary>
        public static void sub_00475F78(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x475F78, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)ctx->GetU64(16));
            // Slot 16 holds the buffer pointer across both calls.
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ulong)ctx->GetU64(31));
            ctx->SetU64(31, (ulong)(4677520));
            // The value 1 is written to 0x1000B400 before any reads, so offset 12 records that
            // address after the write.
            ctx->SetS32(4, (int)(1));
            sub_00475F00(ctx, ram);
            ctx->SetS32(2, (int)268435456);
            ctx->SetS32(6, (int)268435456);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 46096));
            ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 46128));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
            ctx->SetS32(4, (int)268435456);
            ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 46112));
            ctx->SetS32(5, (int)268435456);
            // Offset 0 receives 0x1000B410; offsets 4, 8 and 12 follow from 0x1000B430, 0x1000B420
            // and 0x1000B400.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), (uint)ctx->GetU32(3));
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 46080));
            ctx->SetS32(7, (int)268435456);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
            ctx->SetU64(7, (ulong)(ctx->GetU64(7) | 8208));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), (uint)ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), (uint)ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), (uint)ctx->GetU32(3));
            // Spins with no timeout until bits 4 to 7 (mask 240 = 0xF0) of the word at 0x10002010
            // read zero.
            do
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 0)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 240));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(4677628));
            // Writes 0 to 0x1000B000 via sub_00475E88; offset 24 later records that address after
            // this write.
            ctx->SetU64(4, (ulong)(0 + 0));
            sub_00475E88(ctx, ram);
            ctx->SetS32(2, (int)268435456);
            ctx->SetS32(7, (int)268435456);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 45072));
            ctx->SetU64(7, (ulong)(ctx->GetU64(7) | 45088));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
            ctx->SetS32(5, (int)268435456);
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 45056));
            ctx->SetS32(6, (int)268435456);
            // Offsets 16 through 32 take the words at 0x1000B010, 0x1000B020, 0x1000B000,
            // 0x10002020 (8224) and 0x10002010 (8208).
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), (uint)ctx->GetU32(3));
            ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 8224));
            ctx->SetS32(4, (int)268435456);
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 0)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 8208));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), (uint)ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), (uint)ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28), (uint)ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32), (uint)ctx->GetU32(2));
            ctx->SetU64(16, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Reads a buffer with the layout sub_00475F78 fills and writes derived values back. It may
        /// restore 0x1000B010, 0x1000B020 and 0x1000B000, and it writes a 7-bit field to 0x10002000
        /// between two waits on 0x10002010. It may also restore 0x1000B410 through 0x1000B400 via a
        /// tail call to sub_00475F00.
        /// </summary>
        public static void sub_00476060(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x476060, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), (ulong)ctx->GetU64(19));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), (ulong)ctx->GetU64(18));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ulong)ctx->GetU64(17));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)ctx->GetU64(16));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), (ulong)ctx->GetU64(31));
            // Slot 16 holds the buffer pointer; slots 17 to 19 hold derived values kept across the
            // call to sub_00475E88.
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
            // The word at offset 28 is split: bits 0 to 6 go to slot 19, and bits 8 to 11 are
            // added to bits 16 to 17. Example: 0x00020305 gives slot 19 = 5 and a sum of 3 + 2 =
            // 5.
            ctx->SetS32(3, (int)((uint)ctx->GetU32(2) >> 8));
            ctx->SetU64(19, (ulong)(ctx->GetU64(2) & 127));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 16));
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) & 15));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 3));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
            // Slot 18 = word 8 plus the sum, and slot 17 = word 0 minus sum*16. With sum 5, word 0
            // = 0x1000 and word 8 = 0x20, slot 17 = 0xFB0 and slot 18 = 0x25.
            ctx->SetS32(18, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));
            bool b4 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(17, (int)(ctx->GetS32(5) - ctx->GetS32(2)));
            // Runs only when words 16 and 20 are both nonzero: writes them to 0x1000B010 and
            // 0x1000B020, then writes word 24 with bit 8 (0x100) set to 0x1000B000 through
            // sub_00475E88.
            if (!b4) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20))); bool b5 = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetS32(2, (int)268435456); if (!b5) { ctx->SetS32(4, (int)268435456); ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 45072)); ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 45088)); Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0), (uint)ctx->GetU32(6)); ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20))); Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0), (uint)ctx->GetU32(3)); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24))); ctx->SetU64(31, (ulong)(4677860)); ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 256)); sub_00475E88(ctx, ram); } }
            // Waits, with no timeout, while the word at 0x10002010 reads negative, that is while
            // its top bit is set.
            ctx->SetS32(3, (int)268435456);
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 8208));
            do
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
            } while (ctx->GetS64(2) < 0);
            ctx->SetS32(2, (int)268435456);
            ctx->SetS32(3, (int)268435456);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 8192));
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 8208));
            // Stores the low 7 bits taken from word 28 to 0x10002000, then waits on 0x10002010 the
            // same way.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0), (uint)ctx->GetU32(19));
            do
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
            } while (ctx->GetS64(2) < 0);
            // The second restore needs both slot 17 and slot 18 to be nonzero; the values in the
            // example above would let it run.
            bool b6 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            // Writes slot 17 to 0x1000B410, word 4 to 0x1000B430 and slot 18 to 0x1000B420, then
            // reloads all saved slots and pops the frame. It then tail-calls sub_00475F00 with
            // word 12 plus bit 8, so that routine returns straight to this one's caller.
            if (!b6) { bool b7 = ctx->GetU64(18) == ctx->GetU64(0); ctx->SetU64(19, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48))); if (!b7) { ctx->SetS32(2, (int)268435456); ctx->SetS32(4, (int)268435456); ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 46096)); ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 46128)); Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0), (uint)ctx->GetU32(17)); ctx->SetS32(3, (int)268435456); ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 46112)); ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64))); ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4))); ctx->SetU64(19, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48))); Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0), (uint)ctx->GetU32(2)); Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), (uint)ctx->GetU32(18)); ctx->SetU64(18, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32))); ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))); ctx->SetU64(17, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16))); ctx->SetU64(16, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 256)); ctx->SetS32(29, (int)(ctx->GetS32(29) + 80)); sub_00475F00(ctx, ram); return; } }
            else
            {
            // When slot 17 is zero, slot 19 is reloaded here; the other path reloads it before
            // testing slot 18.
            ctx->SetU64(19, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            }
            // The remaining saved slots come back and the 80-byte frame is released before
            // OnReturn.
            ctx->SetU64(18, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetU64(17, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(16, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Runs without a stack frame. Argument 0 waits until the word at 0x10002010 has its top
        /// bit clear and returns 0; argument 1 returns that top bit without waiting; any other
        /// value returns 0. The result goes in slot 2, and slot 3 holds the same value.
        /// </summary>
        public static void sub_004761B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x4761B0, ctx, ram)) return;
            bool b8 = ctx->GetU64(4) == ctx->GetU64(0);
            // Default result 0 in slot 3, copied to slot 2 on the nonzero-argument paths.
            ctx->SetU64(3, (ulong)(0 + 0));
            if (!b8)
            {
            ctx->SetS32(2, (int)1);
            bool b9 = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
            if (b9)
            {
            ctx->SetS32(2, (int)268435456);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 8208));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
            // A logical shift by 31 keeps only the top bit, so any word of 0x80000000 or above
            // gives 1.
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) >> 31));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
            }
            }
            else
            {
            ctx->SetS32(3, (int)268435456);
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 8208));
            // Spins with no timeout while the loaded word reads negative.
            do
            {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
            } while (ctx->GetS64(2) < 0);
            ctx->SetU64(3, (ulong)(0 + 0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Repeats sub_00475F00 step for step: it stores the slot-4 argument to 0x1000B400 inside
        /// the bit-16 bracket and tail-calls sub_00489540 when sub_004894F0 returns nonzero.
        /// </summary>
        public static void sub_00476218(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x476218, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), (ulong)ctx->GetU64(16));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), (ulong)ctx->GetU64(31));
            ctx->SetU64(31, (ulong)(4678188));
            ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            sub_004894F0(ctx, ram);
            ctx->SetS32(6, (int)268435456);
            ctx->SetS32(7, (int)268435456);
            ctx->SetU64(6, (ulong)(ctx->GetU64(6) | 62752));
            ctx->SetS32(8, (int)65536);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
            ctx->SetU64(7, (ulong)(ctx->GetU64(7) | 62864));
            ctx->SetS32(4, (int)268435456);
            ctx->SetS32(5, (int)-131072);
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) | ctx->GetU64(8)));
            // 46080 = 0xB400, the same target as sub_00475F00.
            ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 46080));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 0), (uint)ctx->GetU32(3));
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 65535));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0), (uint)ctx->GetU32(16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(5)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 0), (uint)ctx->GetU32(3));
            bool b10 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            // A nonzero slot 2 from sub_004894F0 ends in a tail call to sub_00489540 with the
            // caller's return address already in slot 31.
            if (!b10) { ctx->SetU64(16, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); ctx->SetS32(29, (int)(ctx->GetS32(29) + 32)); sub_00489540(ctx, ram); return; }
            ctx->SetU64(16, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
