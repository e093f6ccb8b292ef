/*
 * Builds four low/high bound slots from a seven-entry table, passes each slot and each table entry
 * to sub_003D7090, then writes three small blocks of words into a buffer, sizes them and waits on
 * a flag after a series of stores to fixed addresses. All state lives in the CpuContext registers
 * and in ram. Register 29 acts as the stack pointer for a 208-byte frame, registers 16 to 23 are
 * saved on entry and restored on exit, and register 31 is loaded before every call and finally
 * handed to RuntimeDispatcher.OnReturn. The slot fill, the table walk that narrows the slots and
 * the two call loops that read the slots and the table depend on each other, so they must run in
 * this order.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_0042DAF8
        public static unsafe void sub_0042DAF8(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true, the method returns before it touches
            // the frame or any register, so that path needs no cleanup.
            if (RuntimeDispatcher.CheckEntry(0x42DAF8, ctx, ram)) return;
            // Reserves a 208-byte frame. Offsets 0 to 31 hold four bound slots, 32 to 51 a
            // block-writer record, 64 the saved register 31, and 80 to 207 the eight saved 128-bit
            // registers. The matching +208 is the last register change before OnReturn.
            ctx->SetS32(29, ctx->GetS32(29) + -208);
            // Register 4 counts down from 3 to -1 in the fill loop below, which gives exactly four
            // passes.
            ctx->SetS32(4, 3);
            // Registers 16 to 23 are stored at their full 128-bit width because the method
            // overwrites them, and they are restored from these slots before returning.
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 128), ctx->GetVec(20));
            // Register 2 becomes the fill cursor, starting at the frame base.
            ctx->SetU64(2, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 112), ctx->GetVec(21));
            // Register 11 points at the high word of slot 0 and later seeds a cursor in the first
            // call loop.
            ctx->SetS32(11, ctx->GetS32(29) + 4);
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 96), ctx->GetVec(22));
            // Registers 21, 22 and 23 get fixed base addresses that later steps add offsets to.
            // They are kept in saved registers so they keep their values across the calls.
            ctx->SetS32(21, 5242880);
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 80), ctx->GetVec(23));
            // Register 20 points at the block-writer record at frame offset 32.
            ctx->SetS32(20, ctx->GetS32(29) + 32);
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 192), ctx->GetVec(16));
            ctx->SetS32(23, 5832704);
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 176), ctx->GetVec(17));
            ctx->SetS32(22, 4849664);
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 160), ctx->GetVec(18));
            // -1 is the empty marker for every slot word and also the value that stops the fill
            // loop.
            ctx->SetS32(3, -1);
            Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetS32(29) + 144), ctx->GetVec(19));
            // Register 31 is overwritten before each call, so it is saved here to keep the value
            // that OnReturn receives at the end.
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetS32(29) + 64), ctx->GetU64(31));
            bool keepFilling;
            do
            {
                // Each pass writes -1 to both words of one slot and advances 8 bytes. After four
                // passes, frame offsets 0 to 31 all read -1, meaning no low and no high bound yet.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS64(2), (uint)ctx->GetS64(3));
                ctx->SetS32(4, ctx->GetS32(4) + -1);
                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(2) + 4), (uint)ctx->GetS64(3));
                keepFilling = ctx->GetU64(4) != ctx->GetU64(3);
                ctx->SetS32(2, ctx->GetS32(2) + 8);
            } while (keepFilling);
            ctx->SetS32(2, 4849664);
            ctx->SetS32(7, 268369920);
            // Register 6 walks a table of 24-byte entries. Register 10 sits 168 bytes further and
            // marks its end, so seven entries are visited.
            ctx->SetS32(6, ctx->GetS32(2) + 16328);
            // 268369920 ORed with 65535 gives 0x0FFFFFFF, a mask that clears the top four bits of
            // a word.
            ctx->SetU64(7, ctx->GetU64(7) | 65535UL);
            ctx->SetS32(10, ctx->GetS32(6) + 168);
            // 1610612736 is 0x60000000. ORed in after the mask, it sets bits 29 and 30.
            ctx->SetS32(9, 1610612736);
            ctx->SetS32(8, -1);
            // The loop is entered with the first entry's word 0, a pointer, already in register 2;
            // each later pass reloads it at the bottom.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6)));
            while (true)
            {
                // A zero pointer skips the entry, and the loop only advances to the next one.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(6, ctx->GetS32(6) + 24);
                }
                else
                {
                    // The low 15 bits of the word at the pointer are a count. For a word of 0x8003
                    // the count is 3, so register 4 becomes 48 and register 3 becomes 64. The word
                    // at pointer + 64 is then rewritten, and 48 is stored at entry offset 20.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2)));
                    ctx->SetU64(4, ctx->GetU64(4) & 32767UL);
                    ctx->SetS32(3, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 4));
                    ctx->SetS32(4, (int)(ctx->GetU32(4) << 4));
                    ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3)));
                    // Keeps the word's low 28 bits, forces bits 29 and 30 on, and writes the
                    // result back to the same address.
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(7));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(9));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3), (uint)ctx->GetS64(2));
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(6) + 20), (uint)ctx->GetS64(4));
                    // Entry offset 12 selects a slot. A negative value leaves all slots untouched;
                    // otherwise the value is multiplied by 8 to give a frame offset, so index 2
                    // addresses frame offset 16.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(6) + 12)));
                    var isNegative = ctx->GetS64(2) < 0L;
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                    if (!isNegative)
                    {
                        ctx->SetS32(5, ctx->GetS32(29) + ctx->GetS32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(5)));
                        // The low slot word keeps the signed minimum of entry offset 4 over every
                        // entry that names this slot. While the word still holds -1, the entry's
                        // value is taken as is, so the marker never wins as a minimum.
                        if (ctx->GetU64(2) != ctx->GetU64(8))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(6) + 4)));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(4) ? 1UL : 0UL));
                            if (ctx->GetU64(2) != 0UL) ctx->SetU64(4, ctx->GetU64(3));
                        }
                        else
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(6) + 4)));
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(5) + 4)));
                        // The high slot word is handled the same way: it keeps the signed maximum
                        // of entry offset 8, and a -1 in it is replaced outright.
                        var highSet = ctx->GetU64(2) != ctx->GetU64(8);
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5), (uint)ctx->GetS64(4));
                        if (highSet)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(6) + 8)));
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(3) ? 1UL : 0UL));
                            if (ctx->GetU64(2) != 0UL) ctx->SetU64(4, ctx->GetU64(3));
                        }
                        else
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(6) + 8)));
                        }
                        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(5) + 4), (uint)ctx->GetS64(4));
                    }
                    // Both the skip branch and the update branch advance by one 24-byte entry, so
                    // every pass moves forward and the loop stops once register 6 reaches register
                    // 10.
                    ctx->SetS32(6, ctx->GetS32(6) + 24);
                }
                ctx->SetU64(2, (ctx->GetS64(6) < ctx->GetS64(10) ? 1UL : 0UL));
                var inRange = ctx->GetU64(2) != ctx->GetU64(0);
                if (!inRange) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6)));
            }
            // This nested walk covers slot pairs. The outer index in register 17 runs from 0 to 3.
            // For each outer slot, register 4 runs over the later slots up to 3, reading their low
            // and high words and comparing them with the outer slot's low word.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            bool moreSlots;
            do
            {
                ctx->SetS32(4, ctx->GetS32(17) + 1);
                // The last slot has no later slot, so for it the inner loop is skipped.
                ctx->SetU64(2, (ctx->GetS64(4) < 4L ? 1UL : 0UL));
                var hasNext = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetU32(4) << 3));
                if (hasNext)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6)));
                    // Register 3 starts at the slot after the outer one and steps 8 bytes per
                    // inner pass.
                    ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(29));
                    bool moreOthers;
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3)));
                        ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL));
                        var notLess = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        if (notLess)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(3) + 4)));
                            ctx->SetU64(2, (ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL));
                        }
                        ctx->SetU64(2, (ctx->GetS64(4) < 4L ? 1UL : 0UL));
                        moreOthers = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    } while (moreOthers);
                }
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetU64(2, (ctx->GetS64(17) < 4L ? 1UL : 0UL));
                moreSlots = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(6, ctx->GetS32(6) + 8);
            } while (moreSlots);
            // This pass hands each of the four slots to sub_003D7090. Register 5 gets the slot
            // index, register 4 a fixed address at register 21 + 12432, and registers 6 and 7 the
            // low and high words divided by 8.
            ctx->SetU64(18, ctx->GetU64(11) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(19, -1);
            ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
            bool moreRanges;
            do
            {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16)));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18)));
                ctx->SetS32(4, ctx->GetS32(21) + 12432);
                // This is a signed division by 8 that rounds toward zero: 7 is added only to
                // negative values before the arithmetic shift. The -1 marker becomes (−1+7)>>3 =
                // 0, 20 becomes 2, and -9 becomes -1.
                ctx->SetS32(6, ctx->GetS32(8) + 7);
                ctx->SetU64(9, (ctx->GetS64(19) < ctx->GetS64(8) ? 1UL : 0UL));
                ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(3) ? 1UL : 0UL));
                ctx->SetS32(7, ctx->GetS32(3) + 7);
                if (ctx->GetU64(2) != 0UL) ctx->SetU64(7, ctx->GetU64(3));
                if (ctx->GetU64(9) != 0UL) ctx->SetU64(6, ctx->GetU64(8));
                ctx->SetS32(6, ctx->GetS32(6) >> 3);
                // Register 31 is set to the address that follows the call, as it is before every
                // call in this method.
                ctx->SetU64(31, 0x42DCB4);
                ctx->SetS32(7, ctx->GetS32(7) >> 3);
                sub_003D7090(ctx, ram);
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(18, ctx->GetS32(18) + 8);
                ctx->SetU64(2, (ctx->GetS64(17) < 4L ? 1UL : 0UL));
                moreRanges = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 8);
            } while (moreRanges);
            // This pass revisits the seven table entries that built the slots and calls
            // sub_003D7090 once per entry. Register 4 is at register 18 + 12472, and register 5 is
            // the entry index from 0 to 6.
            ctx->SetS32(2, 4849664);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(2) + 16328);
            ctx->SetS32(18, 5242880);
            bool moreEntries;
            do
            {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + 4)));
                // Register 5 takes the index before register 17 is incremented, so the first call
                // sees 0.
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + 8)));
                ctx->SetS32(4, ctx->GetS32(18) + 12472);
                // Registers 6, 7 and 8 get entry offset 4, entry offset 8 and their difference,
                // each shifted right by 3 as unsigned values; register 9 gets offset 12. For
                // offsets 64 and 256, the call receives 8, 32 and 24.
                ctx->SetS32(6, (int)(ctx->GetU32(8) >> 3));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(16) + 12)));
                ctx->SetS32(8, ctx->GetS32(7) - ctx->GetS32(8));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                ctx->SetS32(7, (int)(ctx->GetU32(7) >> 3));
                ctx->SetU64(31, 0x42DD04);
                ctx->SetS32(8, (int)(ctx->GetU32(8) >> 3));
                sub_003D7090(ctx, ram);
                ctx->SetU64(2, (ctx->GetS64(17) < 7L ? 1UL : 0UL));
                moreEntries = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + 24);
            } while (moreEntries);
            ctx->SetU64(31, 0x42DD18);
            // sub_004827E0 is called with 0, then sub_0042D7C8 is called with 0, 1 and 2 in turn.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004827E0(ctx, ram);
            ctx->SetU64(31, 0x42DD20);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0042D7C8(ctx, ram);
            ctx->SetU64(31, 0x42DD28);
            ctx->SetS32(4, 1);
            sub_0042D7C8(ctx, ram);
            ctx->SetU64(31, 0x42DD30);
            ctx->SetS32(4, 2);
            sub_0042D7C8(ctx, ram);
            // Register 2 is the start of a word buffer at register 23 + 28672. The record at frame
            // offset 32 holds this start at +0, the write cursor at +4, the current block start at
            // +8, then 128 at +12 and 1 at +16. Offset +16 is frame offset 48, which is cleared
            // here, set to 1, and cleared again later.
            ctx->SetS32(2, ctx->GetS32(23) + 28672);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 48), (uint)ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(2));
            ctx->SetS32(4, 128);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 32), (uint)ctx->GetS64(2));
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(20) + 12), (uint)ctx->GetS64(4));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(20) + 16), (uint)ctx->GetS64(3));
            // The first block starts at the cursor. Its start is kept at frame offset 40 so its
            // first word can be patched once the block is sized.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 36)));
            ctx->SetS32(5, 268435456);
            ctx->SetS32(4, 50331648);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 40), (uint)ctx->GetS64(2));
            ctx->SetS32(3, ctx->GetS32(2) + 4);
            // Nine words are stored from the block start, and the cursor at frame offset 36 is
            // rewritten after each one, so it ends 36 bytes past the start.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2), (uint)ctx->GetS64(5));
            ctx->SetS32(6, ctx->GetS32(2) + 8);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(3));
            ctx->SetU64(4, ctx->GetU64(4) | 73UL);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(2) + 4), (uint)ctx->GetS64(0));
            ctx->SetS32(5, ctx->GetS32(2) + 12);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(6));
            ctx->SetS32(3, 33554432);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(2) + 8), (uint)ctx->GetS64(4));
            ctx->SetU64(3, ctx->GetU64(3) | 270UL);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(5));
            ctx->SetS32(4, ctx->GetS32(2) + 16);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(2) + 12), (uint)ctx->GetS64(3));
            ctx->SetS32(5, 822083584);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(4));
            ctx->SetS32(3, ctx->GetS32(2) + 20);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(2) + 16), (uint)ctx->GetS64(5));
            ctx->SetS32(4, ctx->GetS32(2) + 24);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(3));
            ctx->SetS32(5, ctx->GetS32(2) + 28);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(2) + 20), (uint)ctx->GetS64(0));
            ctx->SetS32(3, ctx->GetS32(2) + 32);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(4));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(2) + 24), (uint)ctx->GetS64(0));
            ctx->SetS32(4, ctx->GetS32(2) + 36);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(5));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(2) + 28), (uint)ctx->GetS64(0));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(3));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(2) + 32), (uint)ctx->GetS64(0));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 40)));
            // A block whose start address is zero is neither padded nor patched.
            var firstEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 holds the block length in bytes, which is 36 for this block.
            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
            if (!firstEmpty)
            {
                ctx->SetS32(3, -1);
                // The padding count is (−(words & 3)) & 3, the number of zero words needed to
                // reach a multiple of four. For 9 words it is 3. Register 4 is set one lower
                // because the do-while decrements before testing against -1, so it runs exactly
                // that many times and is skipped when no padding is needed.
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) & 3UL);
                ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
                ctx->SetU64(4, ctx->GetU64(2) & 3UL);
                ctx->SetS32(4, ctx->GetS32(4) + -1);
                var firstAligned = ctx->GetU64(4) == ctx->GetU64(3);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 40)));
                if (!firstAligned)
                {
                    bool firstPadding;
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 36)));
                        ctx->SetS32(4, ctx->GetS32(4) + -1);
                        // Each padding word is zero, and the cursor in the frame is moved past it.
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2), (uint)ctx->GetS64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                        firstPadding = ctx->GetU64(4) != ctx->GetU64(3);
                        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(2));
                    } while (firstPadding);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 40)));
                }
                ctx->SetS32(5, -1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 36)));
                // The block's first word is read back so the size can be ORed into it.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(7)));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(7));
                ctx->SetS32(3, ctx->GetS32(3) >> 2);
                // The word count is turned into 16-byte units, rounding toward zero for signed
                // values, then reduced by one and clamped at zero. The padded 12 words give 3
                // units, so 2 is ORed into the first word.
                ctx->SetU64(4, (ctx->GetS64(5) < ctx->GetS64(3) ? 1UL : 0UL));
                ctx->SetS32(2, ctx->GetS32(3) + 3);
                if (ctx->GetU64(4) != 0UL) ctx->SetU64(2, ctx->GetU64(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(5, (ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL));
                if (ctx->GetU64(5) == 0UL) ctx->SetU64(2, ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(7), (uint)ctx->GetS64(6));
            }
            // The second block writes four words (16 bytes), so it needs no padding and 0 is ORed
            // into its first word. The same sizing steps still run.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 36)));
            ctx->SetS32(4, 268435456);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 40), (uint)ctx->GetS64(2));
            ctx->SetS32(3, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2), (uint)ctx->GetS64(4));
            ctx->SetS32(5, ctx->GetS32(2) + 16);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(3));
            ctx->SetS32(4, ctx->GetS32(2) + 8);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(2) + 4), (uint)ctx->GetS64(0));
            ctx->SetS32(3, ctx->GetS32(2) + 12);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(4));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(2) + 8), (uint)ctx->GetS64(0));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(3));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(2) + 12), (uint)ctx->GetS64(0));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 40)));
            var secondEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(2));
            if (!secondEmpty)
            {
                ctx->SetS32(3, -1);
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) & 3UL);
                ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
                ctx->SetU64(4, ctx->GetU64(2) & 3UL);
                ctx->SetS32(4, ctx->GetS32(4) + -1);
                var secondAligned = ctx->GetU64(4) == ctx->GetU64(3);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 40)));
                if (!secondAligned)
                {
                    bool secondPadding;
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 36)));
                        ctx->SetS32(4, ctx->GetS32(4) + -1);
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2), (uint)ctx->GetS64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                        secondPadding = ctx->GetU64(4) != ctx->GetU64(3);
                        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(2));
                    } while (secondPadding);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 40)));
                }
                ctx->SetS32(5, -1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 36)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(7)));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(7));
                ctx->SetS32(3, ctx->GetS32(3) >> 2);
                ctx->SetU64(4, (ctx->GetS64(5) < ctx->GetS64(3) ? 1UL : 0UL));
                ctx->SetS32(2, ctx->GetS32(3) + 3);
                if (ctx->GetU64(4) != 0UL) ctx->SetU64(2, ctx->GetU64(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(5, (ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL));
                if (ctx->GetU64(5) == 0UL) ctx->SetU64(2, ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(7), (uint)ctx->GetS64(6));
            }
            // The third block writes two zero words. The sizing pads it with two more zero words
            // to reach one 16-byte unit, then ORs 0 into its first word.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 36)));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 40), (uint)ctx->GetS64(2));
            ctx->SetS32(3, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2), (uint)ctx->GetS64(0));
            ctx->SetS32(4, ctx->GetS32(2) + 8);
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(3));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(2) + 4), (uint)ctx->GetS64(0));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 40)));
            var thirdEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            // Frame offset 48 is cleared before the third block is sized.
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 48), (uint)ctx->GetS64(0));
            if (!thirdEmpty)
            {
                ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
                ctx->SetS32(3, -1);
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) & 3UL);
                ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
                ctx->SetU64(4, ctx->GetU64(2) & 3UL);
                ctx->SetS32(4, ctx->GetS32(4) + -1);
                var thirdAligned = ctx->GetU64(4) == ctx->GetU64(3);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 40)));
                if (!thirdAligned)
                {
                    bool thirdPadding;
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 36)));
                        ctx->SetS32(4, ctx->GetS32(4) + -1);
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2), (uint)ctx->GetS64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                        thirdPadding = ctx->GetU64(4) != ctx->GetU64(3);
                        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 36), (uint)ctx->GetS64(2));
                    } while (thirdPadding);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 40)));
                }
                ctx->SetS32(5, -1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(29) + 36)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(7)));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(7));
                ctx->SetS32(3, ctx->GetS32(3) >> 2);
                ctx->SetU64(4, (ctx->GetS64(5) < ctx->GetS64(3) ? 1UL : 0UL));
                ctx->SetS32(2, ctx->GetS32(3) + 3);
                if (ctx->GetU64(4) != 0UL) ctx->SetU64(2, ctx->GetU64(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(5, (ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL));
                if (ctx->GetU64(5) == 0UL) ctx->SetU64(2, ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(7), (uint)ctx->GetS64(6));
            }
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x42DFD0);
            // Register 16 holds the buffer start across the next two calls because it is a saved
            // register. It is masked further down before being stored.
            ctx->SetS32(16, ctx->GetS32(23) + 28672);
            sub_004827E0(ctx, ram);
            ctx->SetS32(4, 5832704);
            ctx->SetU64(31, 0x42DFDC);
            // sub_00428770 is called with register 4 set to 5832704 + 27984.
            ctx->SetS32(4, ctx->GetS32(4) + 27984);
            sub_00428770(ctx, ram);
            ctx->SetS32(3, 1);
            ctx->SetS32(2, 268435456);
            // The word at register 22 + 16212 is set to 1 before the stores that follow. The wait
            // loop below runs until this word reads zero again.
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(22) + 16212), (uint)ctx->GetS64(3));
            // The next stores go to addresses formed by ORing low offsets into 268435456, in this
            // order: 2 to the first, 0 to the second, the buffer start with its top four bits
            // cleared to the third, and 325 to the fourth.
            ctx->SetU64(2, ctx->GetU64(2) | 57360UL);
            ctx->SetS32(5, 2);
            ctx->SetS32(3, 268435456);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2), (uint)ctx->GetS64(5));
            ctx->SetS32(4, 268369920);
            ctx->SetU64(3, ctx->GetU64(3) | 36896UL);
            ctx->SetU64(4, ctx->GetU64(4) | 65535UL);
            ctx->SetS32(5, 268435456);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(3), (uint)ctx->GetS64(0));
            ctx->SetU64(16, ctx->GetU64(16) & ctx->GetU64(4));
            ctx->SetU64(5, ctx->GetU64(5) | 36912UL);
            ctx->SetS32(2, 268435456);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(5), (uint)ctx->GetS64(16));
            ctx->SetU64(2, ctx->GetU64(2) | 36864UL);
            ctx->SetS32(3, 325);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2), (uint)ctx->GetS64(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(22) + 16212)));
            // If the word already reads zero, the wait is skipped. Otherwise it is polled; nothing
            // in this method clears it, so the loop ends only when some other code writes zero
            // there.
            var transferDone = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (!transferDone)
            {
                ctx->SetU64(3, ctx->GetU64(22) + ctx->GetU64(0));
                bool stillBusy;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetS32(3) + 16212)));
                    stillBusy = ctx->GetU64(2) != ctx->GetU64(0);
                    // Register 2 is reset to 4849664 on every pass and before the loop, so after
                    // the restore it holds the base whichever way the wait went.
                    ctx->SetS32(2, 4849664);
                } while (stillBusy);
            }
            // Registers 16 to 23 and 31 are restored from the frame so the caller gets back its
            // own values.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 192)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 176)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 160)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 144)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 128)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 112)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 96)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetS32(29) + 80)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetS32(29) + 64)));
            // The word at 4849664 + 16228 and frame offset 48 are zeroed after the restore. The
            // frame is released only after these stores, because the second store reaches the
            // frame through register 29.
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(2) + 16228), (uint)ctx->GetS64(0));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetS32(29) + 48), (uint)ctx->GetS64(0));
            ctx->SetS32(29, ctx->GetS32(29) + 208);
            // Control goes back through RuntimeDispatcher using the restored register 31.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
            return;
        }
    }
}
