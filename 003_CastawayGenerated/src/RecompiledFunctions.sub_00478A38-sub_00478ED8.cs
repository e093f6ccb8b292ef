/*
 * Helpers that drive memory-mapped words through a guest CPU context. In that context register 0
 * reads as zero, register 4 carries the first argument, register 2 the result, register 29 the
 * stack pointer and register 31 the return address. sub_00478A38 and sub_00478B20 poll bit 0x100
 * of a status word with bounded waits, and sub_00478A38 then programs the 0x1000A000 group.
 * sub_00478C20 clears per-slot blocks, builds a zeroed 20-byte record on its stack with
 * sub_00478BC0 and passes it to sub_00478D00, which validates it, writes it into the 0x1000E000
 * group and copies it to 0x5AD1C0. sub_00478BF8 and sub_00478C20 read the same ten-word table at
 * 0x4A4C70. Each routine starts with RuntimeDispatcher.CheckEntry and skips its body when that
 * reports true, and all but sub_00478ED8 finish by passing register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an address in register 4 and waits for bit 0x100 of the word at 0x10000000 |
        /// 0xA000 = 0x1000A000 to clear. On timeout it returns -1 in register 2; otherwise it
        /// writes three words of that group and returns 0.
        /// </summary>
        public static unsafe void sub_00478A38(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00478A38, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            (*ctx).SetS32(3, 268435456);
            // Register 31 is saved in the 16-byte frame because the timeout branch calls
            // sub_00484B68, which loads register 31 first. It is reloaded from the frame before
            // OnReturn.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 40960);
            (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 0)));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 256);
            // When the bit is already clear, timedOut stays false and the polling loop is skipped
            // entirely.
            bool idle = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            bool timedOut = false;
            if (!idle)
            {
                (*ctx).SetS32(3, 268435456);
                (*ctx).SetS32(5, 16777216);
                (*ctx).SetU64(3, (*ctx).GetU64(3) | 40960);
                (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                bool busy;
                // Register 4 counts passes and register 2 holds the count from the pass before. On
                // the first pass the test is 16777216 < 0, which is false, so the test first
                // succeeds when the count reaches 16777217. That allows about 16.7 million status
                // reads before giving up.
                do
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(5) < (*ctx).GetU64(2) ? 1u : 0u);
                    // The comparison is unsigned, so timedOut means the previous count is above
                    // 0x1000000. The count is bumped before the break, and either way it is dead
                    // once the loop ends.
                    timedOut = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                    if (timedOut) break;
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 0)));
                    (*ctx).SetU64(2, (*ctx).GetU64(2) & 256);
                    busy = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                    (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                } while (busy);
            }
            if (timedOut)
            {
                (*ctx).SetS32(4, 5308416);
                (*ctx).SetU64(31, 4688612);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -28472);
                // Register 4 holds 0x510000 - 28472 = 0x5090C8 for this call. The routine then
                // reports failure with -1, and none of the 0x1000A000 words are written.
                sub_00484B68(ctx, ram);
                (*ctx).SetS32(2, -1);
            }
            else
            {
                (*ctx).SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(6) + 0)));
                (*ctx).SetS32(3, 268435456);
                (*ctx).SetU64(3, (*ctx).GetU64(3) | 40992);
                (*ctx).SetS32(4, 1879048192);
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 32767);
                (*ctx).SetU64(5, (*ctx).GetU64(6) & (*ctx).GetU64(4));
                (*ctx).SetU64(2, (*ctx).GetU64(2) << 32);
                (*ctx).SetS64(2, (*ctx).GetS64(2) >> 32);
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
                // Writes to 0x1000A020 the low 15 bits of the 64-bit value at the argument
                // address, plus one. The shift pair sign-extends the low 32 bits, which cannot
                // change a value of at most 0x7FFF. For example, 0x0005 becomes 6 and 0x7FFF
                // becomes 0x8000.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0, (*ctx).GetU32(2));
                // The test is true when bits 28 to 30 of the argument are all set. Both 0x70001000
                // and 0xF0001000 match.
                bool scratchpad = (*ctx).GetU64(5) == (*ctx).GetU64(4);
                (*ctx).SetS32(2, 268369920);
                // Both branches keep the low 28 bits (mask 0x0FFFFFFF), and the scratchpad branch
                // also sets bit 31. For example, 0x70001000 becomes 0x80001000, while 0x20123400
                // becomes 0x00123400.
                if (scratchpad)
                {
                    (*ctx).SetS32(3, 268435456);
                    (*ctx).SetU64(2, (*ctx).GetU64(2) | 65535);
                    (*ctx).SetS32(4, -2147483648);
                    (*ctx).SetU64(2, (*ctx).GetU64(6) & (*ctx).GetU64(2));
                    (*ctx).SetU64(3, (*ctx).GetU64(3) | 40976);
                    (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(4));
                }
                else
                {
                    (*ctx).SetS32(3, 268435456);
                    (*ctx).SetU64(2, (*ctx).GetU64(2) | 65535);
                    (*ctx).SetU64(3, (*ctx).GetU64(3) | 40976);
                    (*ctx).SetU64(2, (*ctx).GetU64(6) & (*ctx).GetU64(2));
                }
                // The adjusted address goes to 0x1000A010.
                Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(3) + 0), (*ctx).GetU32(2));
                (*ctx).SetS32(3, 268435456);
                (*ctx).SetS32(4, 257);
                (*ctx).SetU64(3, (*ctx).GetU64(3) | 40960);
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // 0x101 goes to 0x1000A000 only after the count and address words are written, so
                // those words already hold the new values when it lands. Register 2 was zeroed
                // just before, giving the success result 0.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0, (*ctx).GetU32(4));
            }
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 0)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Polls bit 0x100 of the word at the address in register 4 until it clears. It keeps the
        /// address in register 16, a countdown in register 17 and a constant in register 18, so
        /// these survive the calls inside the loop. It returns with register 2 at zero because the
        /// loop only exits on a cleared bit.
        /// </summary>
        public static unsafe void sub_00478B20(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00478B20, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            // Registers 16, 17, 18 and 31 are saved at offsets 0, 16, 32 and 48 of a 64-byte frame
            // and restored in the same slots before returning.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU64(17));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(16));
            (*ctx).SetS32(17, 16777216);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetU64(31));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetU64(18));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 0)));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 256);
            bool idle = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(18, 5308416);
            if (!idle)
            {
                (*ctx).SetS32(17, (*ctx).GetS32(17) + -1);
                // The countdown starts at 16777216 - 1 = 16777215 and drops by one on every pass.
                bool busy;
                do
                {
                    // The count first goes negative after about 16.7 million passes. Unlike
                    // sub_00478A38, this loop does not stop there: every later pass while the bit
                    // stays set calls both routines again.
                    if ((*ctx).GetS64(17) < 0L)
                    {
                        (*ctx).SetU64(31, 4688736);
                        (*ctx).SetS32(4, (*ctx).GetS32(18) + -28424);
                        // Register 4 is 0x510000 - 28424 = 0x5090F8 for this call.
                        sub_00484B68(ctx, ram);
                        (*ctx).SetU64(31, 4688744);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        // Passes the polled address, reloaded from register 16, because the
                        // previous call may have changed register 4.
                        sub_00478F68(ctx, ram);
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(16) + 0)));
                    (*ctx).SetU64(2, (*ctx).GetU64(2) & 256);
                    busy = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + -1);
                } while (busy);
            }
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 48)));
            (*ctx).SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 32)));
            (*ctx).SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 16)));
            (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 0)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Returns in register 2 the register 4 address, adjusted only when its top four bits equal
        /// 7. In that case bits 28 to 30 are cleared and bit 31 is set, so 0x70004000 becomes
        /// 0x80004000. Addresses such as 0x00100000, 0x20100000 and 0xF0001000 are returned
        /// unchanged.
        /// </summary>
        public static unsafe void sub_00478B98(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00478B98, ctx, ram)) return;
            (*ctx).SetS32(3, 7);
            (*ctx).SetS32(2, (int)((*ctx).GetU32(4) >> 28));
            // Comparing the shifted value with 7 needs the top nibble to be exactly 7, which is
            // stricter than the masked test in sub_00478A38.
            bool scratchpad = (*ctx).GetU64(2) == (*ctx).GetU64(3);
            (*ctx).SetS32(2, 268369920);
            if (scratchpad)
            {
                (*ctx).SetS32(3, -2147483648);
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 65535);
                (*ctx).SetU64(4, (*ctx).GetU64(4) & (*ctx).GetU64(2));
                (*ctx).SetU64(4, (*ctx).GetU64(4) | (*ctx).GetU64(3));
            }
            (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Clears the number of bytes given in register 5, starting at the address in register 4,
        /// and returns with register 4 advanced past the cleared range.
        /// </summary>
        public static unsafe void sub_00478BC0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00478BC0, ctx, ram)) return;
            // A zero count writes nothing. Otherwise register 2 counts down from count - 1 to -1,
            // so a count of 20 writes 20 bytes.
            bool empty = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (*ctx).GetS32(5) + -1);
            if (!empty)
            {
                (*ctx).SetS32(3, -1);
                do
                {
                    // Register 0 supplies the zero byte.
                    Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(4) + 0, (byte)((*ctx).GetU32(0)));
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                } while (!((*ctx).GetU64(2) == (*ctx).GetU64(3)));
            }
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Looks up entry register 4 of the ten-word table at 0x4A0000 + 19568 = 0x4A4C70 and
        /// returns it in register 2. Indexes of 10 or more return 0.
        /// </summary>
        public static unsafe void sub_00478BF8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00478BF8, ctx, ram)) return;
            (*ctx).SetU64(2, (*ctx).GetU64(4) < 10 ? 1u : 0u);
            bool outOfRange = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 4849664);
            // Each entry is four bytes, so index 3 reads the word at 0x4A4C70 + 12 = 0x4A4C7C.
            if (!outOfRange)
            {
                (*ctx).SetS32(3, (int)((*ctx).GetU32(4) << 2));
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 19568);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 0)));
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                return;
            }
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Reads bit 0 of the word at 0x1000E000 at the start and returns it in register 2. Before
        /// returning it clears per-slot blocks, resets 0x1000E010 and loads a zeroed record through
        /// sub_00478D00. If register 4 was 1 on entry, it also sets bit 0 of 0x1000E000 at the end.
        /// </summary>
        public static unsafe void sub_00478C20(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00478C20, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
            (*ctx).SetS32(2, 268435456);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetU64(17));
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 57344);
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetU64(16));
            (*ctx).SetS32(6, 5308416);
            // Registers 16, 17 and 31 are saved in an 80-byte frame. Registers 16 and 17 hold the
            // entry argument and the bit-0 result across the calls to sub_00478BC0 and
            // sub_00478D00, which overwrite ordinary registers.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetU64(31));
            (*ctx).SetS32(3, 4849664);
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 19568);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 0)));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -28400);
            (*ctx).SetS32(4, 9);
            (*ctx).SetU64(17, (*ctx).GetU64(5) & 1);
            bool more;
            // Register 4 starts at 9 and the loop continues while it stays non-negative after the
            // decrement, so it makes ten passes. Register 6 walks the flag words from 0x509110,
            // and register 3 walks the table at 0x4A4C70 in step with it.
            do
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(6) + 0)));
                // A zero flag skips its slot, but the table pointer still advances so the two
                // lists stay aligned.
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
                }
                else
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 0)));
                    // For a nonzero flag, the table word is used as a base address, and the words
                    // at offsets 0, 16, 48, 64, 80 and 128 from it are zeroed.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 128, (*ctx).GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 0, (*ctx).GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 48, (*ctx).GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 16, (*ctx).GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 80, (*ctx).GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 64, (*ctx).GetU32(0));
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
                }
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -1);
                more = (*ctx).GetS64(4) >= 0L;
                (*ctx).SetS32(6, (*ctx).GetS32(6) + 4);
            } while (more);
            (*ctx).SetS32(3, 268435456);
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 57360);
            (*ctx).SetU64(2, (*ctx).GetU64(0) | 65311);
            (*ctx).SetS32(6, -14745600);
            // Writes 0xFF1F to 0x1000E010, reads that word back, keeps only the bits in 0xFF1F0000
            // and writes the result back.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0, (*ctx).GetU32(2));
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, 20);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 0)));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(6));
            (*ctx).SetU64(31, 4689084);
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(3) + 0), (*ctx).GetU32(2));
            // Clears 20 bytes at the stack pointer, making the record that sub_00478D00 reads at
            // offsets 0 to 19.
            sub_00478BC0(ctx, ram);
            (*ctx).SetU64(31, 4689092);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // The same stack address is passed again because sub_00478BC0 leaves register 4 past
            // the cleared bytes.
            sub_00478D00(ctx, ram);
            (*ctx).SetS32(3, 1);
            // Only an entry argument of exactly 1 sets bit 0 of 0x1000E000. The result register is
            // reloaded from register 17 on both paths, so the value returned is the bit read at
            // the start.
            bool enable = (*ctx).GetU64(16) == (*ctx).GetU64(3);
            (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            if (enable)
            {
                (*ctx).SetS32(3, 268435456);
                (*ctx).SetU64(3, (*ctx).GetU64(3) | 57344);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 0)));
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 1);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0, (*ctx).GetU32(2));
                (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            }
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 64)));
            (*ctx).SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 48)));
            (*ctx).SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 32)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Takes a 20-byte record at register 4 (kept in register 9). It checks the first four
        /// bytes and returns -1, -2, -3 or -4 for the first one out of range, before any register
        /// is written. A valid record is merged into 0x1000E000, written to 0x1000E020 to
        /// 0x1000E050, copied to 0x5AD1C0, and the routine returns 0.
        /// </summary>
        public static unsafe void sub_00478D00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00478D00, ctx, ram)) return;
            (*ctx).SetS32(2, 268435456);
            (*ctx).SetS32(3, 268435456);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 57344);
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 57376);
            (*ctx).SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 0)));
            (*ctx).SetS32(5, 268435456);
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 0)));
            (*ctx).SetU64(9, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(5) | 57392);
            (*ctx).SetS32(3, 268435456);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(5) + 0)));
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 57424);
            (*ctx).SetS32(2, 268435456);
            (*ctx).SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetU32(9) + 0)));
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3) + 0)));
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 57408);
            (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 0)));
            (*ctx).SetU64(4, (*ctx).GetU64(4) < 10 ? 1u : 0u);
            // Byte 0 must be below 10, and the unsigned test also rejects nothing else. The word
            // at 0x1000E000 was read earlier into register 10 and serves as the base value to
            // merge into.
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, -1);
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                return;
            }
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetU32(9) + 1)));
            (*ctx).SetU64(2, (*ctx).GetU64(2) < 10 ? 1u : 0u);
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, -2);
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                return;
            }
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetU32(9) + 2)));
            (*ctx).SetU64(2, (*ctx).GetU64(2) < 10 ? 1u : 0u);
            // Byte 2 also has the 0 to 9 range, and this is the last check before byte 3.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, -3);
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                return;
            }
            (*ctx).SetZ32(11, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetU32(9) + 3)));
            (*ctx).SetU64(2, (*ctx).GetU64(11) < 7 ? 1u : 0u);
            // Byte 3 is accepted only in the range 0 to 6.
            bool validRelease = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            (*ctx).SetS32(2, 5308416);
            // Register 2 was loaded with 0x510000 before this branch and becomes the table base
            // 0x509138 on the success path.
            if (!validRelease)
            {
                (*ctx).SetS32(2, -4);
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                return;
            }
            (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetU32(9) + 0)));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -28360);
            (*ctx).SetS32(4, 5308416);
            (*ctx).SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetU32(9) + 1)));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -28344);
            (*ctx).SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetU32(3) + 0)));
            (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(4));
            (*ctx).SetS32(2, -65536);
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 65487);
            (*ctx).SetS32(4, 5308416);
            (*ctx).SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetU32(9) + 2)));
            (*ctx).SetU64(2, (*ctx).GetU64(10) & (*ctx).GetU64(2));
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -28328);
            (*ctx).SetS32(8, (int)((*ctx).GetU32(8) << 4));
            (*ctx).SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetU32(5) + 0)));
            (*ctx).SetS32(3, -65536);
            (*ctx).SetU64(10, (*ctx).GetU64(2) | (*ctx).GetU64(8));
            (*ctx).SetS32(7, (*ctx).GetS32(7) + (*ctx).GetS32(4));
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 65343);
            (*ctx).SetS32(6, (int)((*ctx).GetU32(6) << 6));
            (*ctx).SetU64(3, (*ctx).GetU64(10) & (*ctx).GetU64(3));
            (*ctx).SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetU32(7) + 0)));
            (*ctx).SetS32(2, -65536);
            (*ctx).SetU64(10, (*ctx).GetU64(3) | (*ctx).GetU64(6));
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 65523);
            (*ctx).SetS32(4, (int)((*ctx).GetU32(4) << 2));
            (*ctx).SetU64(2, (*ctx).GetU64(10) & (*ctx).GetU64(2));
            // By this point register 10 has bits 4 to 5 replaced by the table byte at 0x509138 +
            // byte0 shifted left 4. Bits 6 to 7 come from 0x509148 + byte1 shifted left 6, and
            // bits 2 to 3 from 0x509158 + byte2 shifted left 2. Every other bit of the value read
            // from 0x1000E000 is kept.
            bool releaseOff = (*ctx).GetU64(11) == (*ctx).GetU64(0);
            (*ctx).SetU64(10, (*ctx).GetU64(2) | (*ctx).GetU64(4));
            // A nonzero byte 3 sets bit 1, clears bits 8 to 9 and ORs in (byte3 - 1) shifted left
            // 8. For example, byte 3 = 3 adds 0x2 | 0x200. A zero byte 3 clears bit 1 and leaves
            // bits 8 to 9 alone.
            if (!releaseOff)
            {
                (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((*ctx).GetU32(9) + 3)));
                (*ctx).SetS32(2, -65536);
                (*ctx).SetU64(10, (*ctx).GetU64(10) | 2);
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 64767);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
                (*ctx).SetU64(2, (*ctx).GetU64(10) & (*ctx).GetU64(2));
                (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 8));
                (*ctx).SetU64(10, (*ctx).GetU64(2) | (*ctx).GetU64(3));
            }
            else
            {
                (*ctx).SetS32(2, -65536);
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 65533);
                (*ctx).SetU64(10, (*ctx).GetU64(10) & (*ctx).GetU64(2));
            }
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(9) + 4)));
            (*ctx).SetS32(4, 268435456);
            (*ctx).SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(9) + 6)));
            (*ctx).SetU64(4, (*ctx).GetU64(4) | 57344);
            (*ctx).SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(9) + 10)));
            (*ctx).SetS32(2, (int)((*ctx).GetU32(2) << 16));
            (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(9) + 16)));
            (*ctx).SetU64(6, (*ctx).GetU64(2) | (*ctx).GetU64(6));
            (*ctx).SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, (uint)((*ctx).GetU32(9) + 8)));
            (*ctx).SetS32(3, 268435456);
            // The merged word goes back to 0x1000E000, and 0x1000E020 receives (halfword at +4
            // shifted left 16) | halfword at +6.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0, (*ctx).GetU32(10));
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 57376);
            (*ctx).SetS32(5, (int)((*ctx).GetU32(5) << 16));
            (*ctx).SetS32(2, 268435456);
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetU32(3) + 0), (*ctx).GetU32(6));
            (*ctx).SetU64(5, (*ctx).GetU64(5) | (*ctx).GetU64(7));
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 57392);
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(9) + 12)));
            // 0x1000E030 receives (halfword at +10 shifted left 16) | halfword at +8.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 0, (*ctx).GetU32(5));
            (*ctx).SetS32(3, 268435456);
            (*ctx).SetU64(3, (*ctx).GetU64(3) | 57424);
            (*ctx).SetS32(2, 268435456);
            // The words at record offsets 12 and 16 go unchanged to 0x1000E050 and 0x1000E040.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0, (*ctx).GetU32(6));
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 57408);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 0, (*ctx).GetU32(8));
            (*ctx).SetS32(3, 5963776);
            (*ctx).SetS32(6, (*ctx).GetS32(3) + -11840);
            // Each left/right pair loads one 64-bit value from a possibly unaligned address,
            // taking record bytes 0 to 7 into register 2 and bytes 8 to 15 into register 4.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(9) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(9) + 0);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(9) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(9) + 8);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(9) + 16)));
            // Stores the same 16 bytes to 0x5B0000 - 11840 = 0x5AD1C0, and the next write adds
            // bytes 16 to 19, so the whole 20-byte record is duplicated there.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(6) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(6) + 0);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(6) + 15);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(6) + 8);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 16, (*ctx).GetU32(5));
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Stores register 4 at the address in register 3, then runs sub_00478EE0 in the same
        /// context. It does not call OnReturn itself, so returning is left to sub_00478EE0.
        /// </summary>
        public static unsafe void sub_00478ED8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00478ED8, ctx, ram)) return;
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 0, (*ctx).GetU32(4));
            sub_00478EE0(ctx, ram);
        }
    }
}
