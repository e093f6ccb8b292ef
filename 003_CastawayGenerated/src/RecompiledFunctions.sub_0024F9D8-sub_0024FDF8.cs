/*
 * Reads and updates fixed-layout records in memory reached through Ps2Memory, using the numbered
 * slots of ctx. Slot 0 serves as the zero operand, slot 4 usually holds the record base, slot 29
 * is the stack pointer and slot 31 the return address. One record layout has a signed 16-bit count
 * at offset 0, a 1024-word table at +4 and a parallel 1024-word bit table at +4100: sub_0024FAA8
 * zeroes it, sub_0024FA20 sets or clears one bit, sub_0024F9D8 clears one bit in the first count
 * words, and the two scanners pass each table word whose bit is set to a callee. Another record is
 * built lazily by sub_0024FBC0 through sub_0024FC08; it holds 27 eight-byte entries from offset 0,
 * a signed halfword at +216, flag bytes from +218 and a word at +292, which the remaining methods
 * test, set or forward. Each method starts with RuntimeDispatcher.CheckEntry, and each nested call
 * is preceded by loading slot 31 with the address to resume at.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Clears bit (slot 5 − 1) in the first count words of the bit table at +4100, where count
        /// is the signed halfword at offset 0 of the record in slot 4.
        /// </summary>
        public static unsafe void sub_0024F9D8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this entry address, the whole body is skipped,
            // including the OnReturn call at the end.
            if (RuntimeDispatcher.CheckEntry(0x0024F9D8, ctx, ram)) return;
            // The count is sign-extended, and slot 7 counts processed words from zero.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // A count of zero or below skips the loop, so no word is touched.
            if (!(ctx->GetS64(2) <= (long)0))
            {
                ctx->SetS32(3, ctx->GetS32(5) + -1);
                ctx->SetS32(2, 1);
                // Builds the mask from slot 5: slot 5 = 3 gives 1 << 2 = 4, and slot 5 = 0 gives a
                // shift of −1 & 31 = 31, so bit 31.
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << (int)((uint)ctx->GetS32(3) & 31)));
                ctx->SetS32(6, ctx->GetS32(4) + 4100);
                // Inverting the mask lets the AND in the loop clear just that bit.
                ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(2)));
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    // The count is read again on every pass, and the loop runs while the processed
                    // total is below it; with count 2 it stops after the second word.
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(7) < ctx->GetS64(2)) ? 1 : 0));
                    ctx->SetS32(6, ctx->GetS32(6) + 4);
                } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            }
            // Control goes back through the dispatcher to the address in slot 31.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Sets or clears bit (slot 6 − 1) in one bit-table word, chosen by the index that
        /// sub_001FC728 returns; a nonzero slot 7 sets the bit and zero clears it.
        /// </summary>
        public static unsafe void sub_0024FA20(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024FA20, ctx, ram)) return;
            // Opens a 64-byte frame and saves slots 16–18 and 31, because those slots carry the
            // record pointer, the bit number and the set/clear flag across the call.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The return address must be in slot 31 before the call, since the callee's OnReturn
            // resumes there.
            ctx->SetU64(31, 0x0024FA44UL);
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            // The callee sees slots 4–7 as they came in, and its slot 2 result is taken as a word
            // index into the bit table.
            sub_001FC728(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(17) + 4100);
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                // Turns the index into a byte offset: index 3 gives 12, so the word at
                // record+4112.
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 2));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(5, ctx->GetS32(18) + -1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, 1);
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << (int)((uint)ctx->GetS32(5) & 31)));
                // Set branch: ORs the mask into the loaded word.
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
            }
            else
            {
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 2));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(5, ctx->GetS32(18) + -1);
                ctx->SetS32(2, 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << (int)((uint)ctx->GetS32(5) & 31)));
                // Clear branch: ANDs the loaded word with the inverted mask.
                ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            }
            // Both branches share this single write-back.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            // Restores the saved slots and pops the frame before returning.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Resets the record in slot 4 by zeroing the halfwords at offsets 0 and +8196 and every
        /// word of both 1024-word tables.
        /// </summary>
        public static unsafe void sub_0024FAA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024FAA8, ctx, ram)) return;
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(0));
            ctx->SetS32(3, 1023);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 8196u, (ushort)ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(4) + 4100);
            do
            {
                // 4294963200u is −4096 as a uint, so each pass writes slot 2 − 4096 (the +4 table)
                // and slot 2 (the +4100 table).
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294963200u, ctx->GetU32(0));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + 4);
            } while (!(ctx->GetS64(3) < (long)0));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// For each of the 1024 table words whose bit (slot 5 − 1) is set, calls sub_004128A0 with
        /// slot 4 = 5832704 − 30144 and slot 5 = that word.
        /// </summary>
        public static unsafe void sub_0024FAD8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024FAD8, ctx, ram)) return;
            // Slots 16–19 hold loop state that must survive every call, so they are saved in an
            // 80-byte frame and restored afterwards.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            // Slot 16 walks the +4 table, and adding 4096 reaches the matching word of the bit
            // table.
            ctx->SetS32(16, ctx->GetS32(4) + 4);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            ctx->SetS32(17, 1023);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            ctx->SetS32(18, (int)((uint)ctx->GetS32(2) << (int)((uint)ctx->GetS32(5) & 31)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(19, 5832704);
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4096u));
                // The first argument is rebuilt on every pass, so any change the call makes to
                // slot 4 never reaches the next call.
                ctx->SetS32(4, ctx->GetS32(19) + -30144);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(18));
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                // Words whose bit is clear are skipped without a call.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 0x0024FB24UL);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    sub_004128A0(ctx, ram);
                }
                ctx->SetS32(16, ctx->GetS32(16) + 4);
            } while (!(ctx->GetS64(17) < (long)0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Same scan as sub_0024FAD8, but the callee is sub_0040DD78 and it also gets slot 6 = 1.
        /// </summary>
        public static unsafe void sub_0024FB48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024FB48, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            ctx->SetS32(16, ctx->GetS32(4) + 4);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            ctx->SetS32(17, 1023);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            ctx->SetS32(18, (int)((uint)ctx->GetS32(2) << (int)((uint)ctx->GetS32(5) & 31)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(19, 5832704);
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4096u));
                ctx->SetS32(4, ctx->GetS32(19) + -30144);
                // Slot 6 is set again on each pass because the call may leave it changed.
                ctx->SetS32(6, 1);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(18));
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 0x0024FB98UL);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    sub_0040DD78(ctx, ram);
                }
                ctx->SetS32(16, ctx->GetS32(16) + 4);
            } while (!(ctx->GetS64(17) < (long)0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the word stored at 4784128 + 9624, building and storing it first if it is zero,
        /// so later calls take the fast path.
        /// </summary>
        public static unsafe void sub_0024FBC0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024FBC0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            ctx->SetS32(16, 4784128);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9624u));
            // A nonzero stored word is returned as it is.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            else
            {
                ctx->SetU64(31, 0x0024FBE4UL);
                // Calls sub_003C03B0 with 296 and hands its result in slot 4 to sub_0024FC08,
                // which returns that same pointer in slot 2.
                ctx->SetS32(4, 296);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 0x0024FBECUL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0024FC08(ctx, ram);
                // The result is stored and then read back, so slot 2 returns exactly the stored
                // word.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9624u, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9624u));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Initialises the record in slot 4: the halfword at +216 becomes −1, the word at +292 gets
        /// the result of sub_003C03B0(1), then sub_001FD608 runs, and the record pointer comes back
        /// in slot 2.
        /// </summary>
        public static unsafe void sub_0024FC08(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024FC08, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(2, -1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Slot 16 keeps the record pointer across both calls, and it is saved first because
            // the caller's value must come back unchanged.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(4, 1);
            ctx->SetU64(31, 0x0024FC28UL);
            // Stores 0xFFFF, which sub_0024FCB8 reads back sign-extended as −1.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 216u, (ushort)ctx->GetU32(2));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0024FC30UL);
            // Runs after the call because it stores that call's slot 2 result; slot 31 is already
            // set for the next call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 292u, ctx->GetU32(2));
            sub_001FD608(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Returns bit 0 of the 16-bit flags of entry id slot 5, or 0 when the id is outside 1..27.
        /// </summary>
        public static unsafe void sub_0024FC48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024FC48, ctx, ram)) return;
            // The shift pair sign-extends the low 16 bits of slot 5.
            ctx->SetS32(5, (int)((uint)ctx->GetS32(5) << 16));
            ctx->SetS32(5, ctx->GetS32(5) >> 16);
            ctx->SetS32(3, ctx->GetS32(5) + -1);
            ctx->SetU64(2, ctx->GetU64(3) & 65535ul);
            // Unsigned test of (id − 1) & 0xFFFF: id 27 gives 26 and passes, id 28 gives 27 and
            // fails, and id 0 gives 65535 and fails.
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 27) ? 1 : 0));
            // Entries are 8 bytes apart, so id 3 reads the halfword at record+16.
            ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 3));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
                return;
            }
            // Out-of-range ids return 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Same entry lookup as sub_0024FC48, but it tests bit 1.
        /// </summary>
        public static unsafe void sub_0024FC80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024FC80, ctx, ram)) return;
            ctx->SetS32(5, (int)((uint)ctx->GetS32(5) << 16));
            ctx->SetS32(5, ctx->GetS32(5) >> 16);
            ctx->SetS32(3, ctx->GetS32(5) + -1);
            ctx->SetU64(2, ctx->GetU64(3) & 65535ul);
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 27) ? 1 : 0));
            ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 3));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) & 2ul);
                // Turns the masked 0 or 2 into 0 or 1.
                ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
                return;
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Returns the halfword at +216 sign-extended, so −1 right after sub_0024FC08.
        /// </summary>
        public static unsafe void sub_0024FCB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024FCB8, ctx, ram)) return;
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 216u));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Sets bit 2 in the flag byte for id slot 5 (1..71), at record + 218 + id − 1; other ids
        /// change nothing.
        /// </summary>
        public static unsafe void sub_0024FCD0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024FCD0, ctx, ram)) return;
            ctx->SetS32(5, (int)((uint)ctx->GetS32(5) << 16));
            // The base is copied to slot 3 first because slot 4 is reused for the index. Id 1
            // reaches +218 and id 71 reaches +288.
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) >> 16);
            ctx->SetS32(4, ctx->GetS32(5) + -1);
            ctx->SetU64(2, ctx->GetU64(4) & 65535ul);
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 71) ? 1 : 0));
            ctx->SetS32(3, ctx->GetS32(3) + 218);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) | 4ul);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(2));
            }
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Stores a word produced through a stack scratch area into the second word of 8-byte entry
        /// n − 1 of the record in slot 4, where n is read through a pointer kept at 5308416 +
        /// 20136.
        /// </summary>
        public static unsafe void sub_0024FD08(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024FD08, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            // Slot 31 is saved at +16 because the bottom 16 bytes of the frame serve as the
            // scratch area that both calls receive.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            // Slot 16 is saved and holds n − 1 across both calls.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
            ctx->SetU64(31, 0x0024FD34UL);
            ctx->SetS32(16, ctx->GetS32(16) + -1);
            // Both calls get slot 4 = the frame bottom, and slot 4 is set again before the second
            // one.
            sub_001E3128(ctx, ram);
            ctx->SetU64(31, 0x0024FD3CUL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001C20D8(ctx, ram);
            ctx->SetS32(16, (int)((uint)ctx->GetS32(16) << 3));
            // The first scratch word after the calls becomes the value that is stored.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            // Entry index 2 gives 2 × 8 + 4 = offset 20 from the record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// If the word at +292 is nonzero and entry id (the sign-extended low byte of slot 7) has
        /// bit 0 set, as in sub_0024FC48, calls sub_001FDD30 and returns its result; otherwise
        /// returns 0.
        /// </summary>
        public static unsafe void sub_0024FD60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024FD60, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // Slot 11 gets the sign-extended low 16 bits of slot 5, and slots 5 and 6 get the
            // sign-extended low bytes of slots 6 and 7.
            ctx->SetS32(5, (int)((uint)ctx->GetS32(5) << 16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(6, (int)((uint)ctx->GetS32(6) << 24));
            ctx->SetS32(11, ctx->GetS32(5) >> 16);
            ctx->SetS32(7, (int)((uint)ctx->GetS32(7) << 24));
            ctx->SetS32(5, ctx->GetS32(6) >> 24);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 292u));
            ctx->SetS32(6, ctx->GetS32(7) >> 24);
            // When the word at +292 is zero, the method returns 0 without calling.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, ctx->GetS32(6) + -1);
                ctx->SetU64(2, ctx->GetU64(3) & 65535ul);
                // A byte of 0 gives −1 → 65535, and 0x80 gives −129 → 65407, so both fail this
                // test.
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 27) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(3) << 3));
                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    ctx->SetU64(2, ctx->GetU64(3) & 1ul);
                }
                // Slot 7 passes the 16-bit value on to the callee.
                ctx->SetU64(7, ctx->GetU64(11) + ctx->GetU64(0));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // Arguments: slot 4 = the word at +292, slots 5 and 6 = the two bytes
                    // zero-extended by the 255 masks, slot 10 = a zeroed halfword at the frame
                    // bottom, and slot 11 = the caller's slot 10.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 292u));
                    ctx->SetU64(11, ctx->GetU64(10) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(5) & 255ul);
                    ctx->SetU64(6, ctx->GetU64(6) & 255ul);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(0));
                    ctx->SetU64(31, 0x0024FDD4UL);
                    ctx->SetU64(10, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001FDD30(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
                }
                else
                {
                    // Bit 0 is clear or the id is out of range, so it returns 0.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
                }
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Sets bit 0 in all 27 entry halfwords and bits 0–2 in every flag byte from +218 through
        /// +289.
        /// </summary>
        public static unsafe void sub_0024FDF8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0024FDF8, ctx, ram)) return;
            // The counter runs from 26 to −1, which gives 27 passes at stride 8 and covers every
            // id sub_0024FC48 accepts.
            ctx->SetS32(5, 26);
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            do
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetU64(2, ctx->GetU64(2) | 1ul);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
                ctx->SetS32(3, ctx->GetS32(3) + 8);
            } while (!(ctx->GetS64(5) < (long)0));
            // The end bound +290 is exclusive, so 72 bytes are changed, and slot 4 ends at
            // record+290.
            ctx->SetS32(3, ctx->GetS32(4) + 290);
            ctx->SetS32(4, ctx->GetS32(4) + 218);
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(2) | 7ul);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                // A signed compare of the byte pointer against the end bound decides whether to
                // read the next byte.
                ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(3)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                break;
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            }
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
    }
}
