/*
 * Reads a fixed sequence of bit fields from a ring-buffered bit reader and fills a small output
 * record. The reader state at the first argument holds a left-aligned 64-bit bit buffer at offset
 * 0, a running count of consumed bits at offset 8, a byte pointer at offset 20, the number of
 * valid buffered bits at offset 24, and a wrap-around start and end limit at offsets 28 and 32.
 * Each field is taken from the top of the buffer, then the buffer is shifted left and the counts
 * are adjusted. Whenever fewer than 57 valid bits remain, bytes are pulled in until 57 to 64 are
 * valid. The widths read are 34, 3, 1, 15, 1, 15, 1, 9, 30 and 3 bits, then as many 8-bit skips as
 * the last 3-bit field says. The results go to the record at the second argument, and sub_0046E378
 * is called with both pointers when the next 32 buffered bits equal a fixed value.
 */
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // Function: sub_0046E548

        public static void sub_0046E548(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it has handled this entry, the whole body is
            // skipped, including the stack adjustment, so nothing below has run.
            if (RuntimeDispatcher.CheckEntry(0x46E548, ctx, ram)) return;
            // Opens a 16-byte guest stack frame; it only needs to hold the return address, which
            // the call to sub_0046E378 near the end overwrites.
            ctx->SetS32(29, ctx->GetS32(29) + -16);

            // The reader-state pointer is copied from the first argument register into r6 because
            // r4 is reused as a scratch and flag register by every read block below.
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            // The caller's return address is saved here and reloaded just before returning, since
            // setting up the nested call replaces r31.
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(29) + 0)), (ulong)((ulong)ctx->GetU64(31)));
            // The output record pointer from the second argument is kept in r13 for the same
            // reason: r5 is reused as the refill byte pointer and as a counter.
            ctx->SetU64(13, ctx->GetU64(5) + ctx->GetU64(0));
            // Buffer and valid-bit count are read fresh from memory, so the state is always taken
            // from the struct rather than from any register left by a caller.
            ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
            // The first 34 bits are discarded without being examined; only the buffer shift and
            // the later position update record that they were consumed.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 34));
            // The valid-bit count drops by the same 34, keeping the buffer and count in step;
            // shifting without adjusting the count would make the refill put bytes in the wrong
            // place.
            ctx->SetS32(3, ctx->GetS32(3) + -34);
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(2)));
            // The refill test is a signed compare against 57, so any count from 0 to 56 starts a
            // refill and 57 or more leaves the buffer as is.
            ctx->SetU64(4, ((ctx->GetS64(3) < 57L) ? 1UL : 0UL));
            // The reduced count is stored before the refill loop because that loop reads the count
            // back from offset 24 on every pass.
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(3)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                // The end limit is loaded once into r8 before the loop; each refill loop in this
                // method reloads it the same way.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 32))));
                // The consumed-bit counter is read before the loop so r9 holds the old position
                // after refilling; the position update below adds 34 to it.
                ctx->SetU64(9, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8))));
                do
                {
                    // The byte pointer is reread from the struct on each pass because the previous
                    // pass may have wrapped it back to the start value.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20))));
                    ctx->SetS32(2, 56);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
                    // The byte is zero-extended, so no sign bits reach the upper part of the
                    // buffer when it is shifted up.
                    ctx->SetZ32(3, (((uint)Ps2Memory.Read8(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 0))))));
                    // The shift amount is 56 minus the valid count, which places the new byte
                    // directly below the existing valid bits; for example, with 40 valid bits the
                    // byte is shifted by 16 and fills buffer bits 23 to 16.
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
                    ctx->SetU64(4, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
                    // Masking with 0x3F keeps the shift in the 0 to 63 range of a 64-bit shift;
                    // the loop condition keeps the count at 56 or less here, so the amount is
                    // never negative.
                    ctx->SetU64(3, (ulong)(ctx->GetU64(3) << (int)(ctx->GetU32(2) & 0x3F)));
                    ctx->SetS32(5, (int)((int)ctx->GetU32(5) + 1));
                    // Or-ing keeps the bits already in the buffer, which is correct only because
                    // every bit below the valid ones was cleared by the earlier left shifts.
                    ctx->SetU64(4, (ulong)(ctx->GetU64(3) | ctx->GetU64(4)));
                    // Unsigned compare of the advanced pointer against the end limit decides
                    // whether the ring has run out.
                    ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(8)) ? 1UL : 0UL));
                    Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(5)));
                    // When the pointer has reached or passed the end limit, it is reset to the
                    // start value at offset 28, so reading carries on from the beginning of the
                    // ring.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 28))));
                        Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(2)));
                    }
                    // Each byte adds 8 valid bits; in the example above the count goes 40, 48, 56,
                    // 64 and the loop stops once it reaches 57 or more.
                    ctx->SetS32(2, (int)((int) ctx->GetU32(7) + 8));
                    // The exit test uses the same signed bound of 57 as the entry test, so after a
                    // refill between 57 and 64 bits are valid and any read of up to 57 bits is
                    // covered.
                    ctx->SetU64(3, ((ctx->GetS64(2) < 57L) ? 1UL : 0UL));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(2)));
                } while (ctx->GetU64(3) != ctx->GetU64(0));
                // The buffer register is reloaded after refilling because r2 still holds the copy
                // from before the new bytes were or-ed in.
                ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            }
            else
            {
                // Without a refill, the position and the current buffer are still needed, so both
                // are loaded here to give the same register state as the refill path.
                ctx->SetU64(9, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8))));
                ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            }
            // The consumed-bit counter is advanced by the 34 discarded bits; r7 carries the new
            // position forward so later blocks do not reread it.
            ctx->SetS64(7, ctx->GetS64(9) + 34L);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
            // The top 3 bits are taken before the buffer is shifted; the shift on the next line
            // throws them away.
            ctx->SetU64(5, (ulong)(ctx->GetU64(2) >> 61));
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8)), (ulong)((ulong)ctx->GetU64(7)));
            // Every read block follows this pattern: take the field from the top, write the new
            // position, shift the buffer left by the field width, subtract the width from the
            // valid count, then refill if fewer than 57 remain.
            ctx->SetS32(3, ctx->GetS32(3) + -3);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 3));
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(2)));
            ctx->SetU64(4, ((ctx->GetS64(3) < 57L) ? 1UL : 0UL));
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(3)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                // This refill loop is the same as the first one; only the registers holding the
                // results carried around it differ.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 32))));
                // r9 now takes the position written just above, rather than rereading offset 8
                // from memory.
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(7) + ctx->GetU64(0)));
                // r15 receives bit 2 of the 3-bit field, which becomes bit 32 of the assembled
                // value stored at record offset 8.
                ctx->SetS32(15, (int)((uint)ctx->GetU32(5) >> 2));
                // The 32-bit shift by 30 moves bits 1 and 0 of the 3-bit field to bits 31 and 30
                // and drops bit 2; for a field value of 5 (binary 101) this gives 0x40000000, and
                // r15 holds the dropped 1.
                ctx->SetS32(14, (int)((int) ctx->GetU32(5) << 30));
                do
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20))));
                    ctx->SetS32(2, 56);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
                    ctx->SetZ32(3, (((uint)Ps2Memory.Read8(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 0))))));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
                    ctx->SetU64(4, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(3) << (int)(ctx->GetU32(2) & 0x3F)));
                    ctx->SetS32(5, (int)((int)ctx->GetU32(5) + 1));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(3) | ctx->GetU64(4)));
                    ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(8)) ? 1UL : 0UL));
                    Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(5)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 28))));
                        Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)((int) ctx->GetU32(7) + 8));
                    ctx->SetU64(3, ((ctx->GetS64(2) < 57L) ? 1UL : 0UL));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(2)));
                } while (ctx->GetU64(3) != ctx->GetU64(0));
                ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            }
            else
            {
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(7) + ctx->GetU64(0)));
                // The two parts of the 3-bit field are also computed on the path without a refill,
                // because the combination later reads r14 and r15 on both paths.
                ctx->SetS32(15, (int)((uint)ctx->GetU32(5) >> 2));
                ctx->SetS32(14, (int)((int) ctx->GetU32(5) << 30));
                ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            }
            // The position is advanced by the 3 bits just read.
            ctx->SetS64(5, ctx->GetS64(9) + 3L);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
            // A single bit is discarded between the 3-bit field and the first 15-bit field.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 1));
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8)), (ulong)((ulong)ctx->GetU64(5)));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(2)));
            ctx->SetU64(4, ((ctx->GetS64(3) < 57L) ? 1UL : 0UL));
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(3)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 32))));
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
                do
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20))));
                    ctx->SetS32(2, 56);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
                    ctx->SetZ32(3, (((uint)Ps2Memory.Read8(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 0))))));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
                    ctx->SetU64(4, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(3) << (int)(ctx->GetU32(2) & 0x3F)));
                    ctx->SetS32(5, (int)((int)ctx->GetU32(5) + 1));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(3) | ctx->GetU64(4)));
                    ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(8)) ? 1UL : 0UL));
                    Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(5)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 28))));
                        Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)((int) ctx->GetU32(7) + 8));
                    ctx->SetU64(3, ((ctx->GetS64(2) < 57L) ? 1UL : 0UL));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(2)));
                } while (ctx->GetU64(3) != ctx->GetU64(0));
                ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            }
            else
            {
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            }
            // The position is advanced by the single discarded bit.
            ctx->SetS64(5, ctx->GetS64(9) + 1L);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
            // The first 15-bit field is taken from the top 15 bits of the buffer before the shift
            // by 15 removes them.
            ctx->SetU64(7, (ulong)(ctx->GetU64(2) >> 49));
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8)), (ulong)((ulong)ctx->GetU64(5)));
            ctx->SetS32(3, ctx->GetS32(3) + -15);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 15));
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(2)));
            ctx->SetU64(4, ((ctx->GetS64(3) < 57L) ? 1UL : 0UL));
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(3)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 32))));
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
                // The 15-bit field is moved to bits 29 to 15 of the assembled value, directly
                // below the two bits placed at 31 and 30.
                ctx->SetS32(11, (int)((int) ctx->GetU32(7) << 15));
                do
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20))));
                    ctx->SetS32(2, 56);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
                    ctx->SetZ32(3, (((uint)Ps2Memory.Read8(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 0))))));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
                    ctx->SetU64(4, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(3) << (int)(ctx->GetU32(2) & 0x3F)));
                    ctx->SetS32(5, (int)((int)ctx->GetU32(5) + 1));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(3) | ctx->GetU64(4)));
                    ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(8)) ? 1UL : 0UL));
                    Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(5)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 28))));
                        Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)((int) ctx->GetU32(7) + 8));
                    ctx->SetU64(3, ((ctx->GetS64(2) < 57L) ? 1UL : 0UL));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(2)));
                } while (ctx->GetU64(3) != ctx->GetU64(0));
                ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            }
            else
            {
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
                // The same shifted copy is made when no refill is needed, so r11 is valid on both
                // paths.
                ctx->SetS32(11, (int)((int) ctx->GetU32(7) << 15));
                ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            }
            // The position is advanced by the 15 bits just read.
            ctx->SetS64(5, ctx->GetS64(9) + 15L);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
            // Another single bit is discarded between the two 15-bit fields.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 1));
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8)), (ulong)((ulong)ctx->GetU64(5)));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(2)));
            ctx->SetU64(4, ((ctx->GetS64(3) < 57L) ? 1UL : 0UL));
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(3)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 32))));
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
                do
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20))));
                    ctx->SetS32(2, 56);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
                    ctx->SetZ32(3, (((uint)Ps2Memory.Read8(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 0))))));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
                    ctx->SetU64(4, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(3) << (int)(ctx->GetU32(2) & 0x3F)));
                    ctx->SetS32(5, (int)((int)ctx->GetU32(5) + 1));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(3) | ctx->GetU64(4)));
                    ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(8)) ? 1UL : 0UL));
                    Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(5)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 28))));
                        Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)((int) ctx->GetU32(7) + 8));
                    ctx->SetU64(3, ((ctx->GetS64(2) < 57L) ? 1UL : 0UL));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(2)));
                } while (ctx->GetU64(3) != ctx->GetU64(0));
                ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            }
            else
            {
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            }
            // The position is advanced by the discarded single bit.
            ctx->SetS64(5, ctx->GetS64(9) + 1L);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
            // The second 15-bit field becomes bits 14 to 0 of the assembled value; it is kept in
            // r24, which no refill loop touches.
            ctx->SetU64(24, (ulong)(ctx->GetU64(2) >> 49));
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8)), (ulong)((ulong)ctx->GetU64(5)));
            ctx->SetS32(3, ctx->GetS32(3) + -15);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 15));
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(2)));
            ctx->SetU64(4, ((ctx->GetS64(3) < 57L) ? 1UL : 0UL));
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(3)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 32))));
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
                do
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20))));
                    ctx->SetS32(2, 56);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
                    ctx->SetZ32(3, (((uint)Ps2Memory.Read8(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 0))))));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
                    ctx->SetU64(4, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(3) << (int)(ctx->GetU32(2) & 0x3F)));
                    ctx->SetS32(5, (int)((int)ctx->GetU32(5) + 1));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(3) | ctx->GetU64(4)));
                    ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(8)) ? 1UL : 0UL));
                    Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(5)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 28))));
                        Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)((int) ctx->GetU32(7) + 8));
                    ctx->SetU64(3, ((ctx->GetS64(2) < 57L) ? 1UL : 0UL));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(2)));
                } while (ctx->GetU64(3) != ctx->GetU64(0));
                ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            }
            else
            {
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            }
            // The position is advanced by the second 15-bit field.
            ctx->SetS64(5, ctx->GetS64(9) + 15L);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
            // A third single bit is discarded before the 9-bit field.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 1));
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8)), (ulong)((ulong)ctx->GetU64(5)));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(2)));
            ctx->SetU64(4, ((ctx->GetS64(3) < 57L) ? 1UL : 0UL));
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(3)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 32))));
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
                do
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20))));
                    ctx->SetS32(2, 56);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
                    ctx->SetZ32(3, (((uint)Ps2Memory.Read8(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 0))))));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
                    ctx->SetU64(4, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(3) << (int)(ctx->GetU32(2) & 0x3F)));
                    ctx->SetS32(5, (int)((int)ctx->GetU32(5) + 1));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(3) | ctx->GetU64(4)));
                    ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(8)) ? 1UL : 0UL));
                    Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(5)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 28))));
                        Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)((int) ctx->GetU32(7) + 8));
                    ctx->SetU64(3, ((ctx->GetS64(2) < 57L) ? 1UL : 0UL));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(2)));
                } while (ctx->GetU64(3) != ctx->GetU64(0));
                ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            }
            else
            {
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            }
            // The position is advanced by that discarded bit.
            ctx->SetS64(5, ctx->GetS64(9) + 1L);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
            // The 9-bit field is taken from the top 9 bits of the buffer.
            ctx->SetU64(10, (ulong)(ctx->GetU64(2) >> 55));
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8)), (ulong)((ulong)ctx->GetU64(5)));
            ctx->SetS32(3, ctx->GetS32(3) + -9);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 9));
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(2)));
            ctx->SetU64(4, ((ctx->GetS64(3) < 57L) ? 1UL : 0UL));
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(3)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 32))));
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
                do
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20))));
                    ctx->SetS32(2, 56);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
                    ctx->SetZ32(3, (((uint)Ps2Memory.Read8(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 0))))));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
                    ctx->SetU64(4, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(3) << (int)(ctx->GetU32(2) & 0x3F)));
                    ctx->SetS32(5, (int)((int)ctx->GetU32(5) + 1));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(3) | ctx->GetU64(4)));
                    ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(8)) ? 1UL : 0UL));
                    Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(5)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 28))));
                        Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)((int) ctx->GetU32(7) + 8));
                    ctx->SetU64(3, ((ctx->GetS64(2) < 57L) ? 1UL : 0UL));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(2)));
                } while (ctx->GetU64(3) != ctx->GetU64(0));
                // The 9-bit field is stored at record offset 0 now, because r10 is later reused as
                // the counter of the 8-bit skip loop.
                Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(13) + 0)), (uint)((uint)ctx->GetU32(10)));
            }
            else
            {
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
                // The same store happens on the path without a refill, so offset 0 is written on
                // every path.
                Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(13) + 0)), (uint)((uint)ctx->GetU32(10)));
            }
            // The position is advanced by the 9 bits just read.
            ctx->SetS64(5, ctx->GetS64(9) + 9L);
            ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
            // The next 30 bits are discarded without being examined.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 30));
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8)), (ulong)((ulong)ctx->GetU64(5)));
            ctx->SetS32(3, ctx->GetS32(3) + -30);
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(2)));
            ctx->SetU64(4, ((ctx->GetS64(3) < 57L) ? 1UL : 0UL));
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(3)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 32))));
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
                do
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20))));
                    ctx->SetS32(2, 56);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
                    ctx->SetZ32(3, (((uint)Ps2Memory.Read8(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 0))))));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
                    ctx->SetU64(4, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(3) << (int)(ctx->GetU32(2) & 0x3F)));
                    ctx->SetS32(5, (int)((int)ctx->GetU32(5) + 1));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(3) | ctx->GetU64(4)));
                    ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(8)) ? 1UL : 0UL));
                    Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(5)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 28))));
                        Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)((int) ctx->GetU32(7) + 8));
                    ctx->SetU64(3, ((ctx->GetS64(2) < 57L) ? 1UL : 0UL));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(2)));
                } while (ctx->GetU64(3) != ctx->GetU64(0));
                ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            }
            else
            {
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
            }
            // The position is advanced by the 30 skipped bits.
            ctx->SetS64(5, ctx->GetS64(9) + 30L);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
            // The last 3-bit field is a count from 0 to 7 and sets how many 8-bit skips the loop
            // below makes.
            ctx->SetU64(12, (ulong)(ctx->GetU64(2) >> 61));
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8)), (ulong)((ulong)ctx->GetU64(5)));
            ctx->SetS32(3, ctx->GetS32(3) + -3);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 3));
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(2)));
            ctx->SetU64(4, ((ctx->GetS64(3) < 57L) ? 1UL : 0UL));
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(3)));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 32))));
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
                do
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20))));
                    ctx->SetS32(2, 56);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
                    ctx->SetZ32(3, (((uint)Ps2Memory.Read8(ctx, ram, (uint)(((uint)ctx->GetU32(5) + 0))))));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(7));
                    ctx->SetU64(4, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(3) << (int)(ctx->GetU32(2) & 0x3F)));
                    ctx->SetS32(5, (int)((int)ctx->GetU32(5) + 1));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(3) | ctx->GetU64(4)));
                    ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(8)) ? 1UL : 0UL));
                    Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(5)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 28))));
                        Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)((int) ctx->GetU32(7) + 8));
                    ctx->SetU64(3, ((ctx->GetS64(2) < 57L) ? 1UL : 0UL));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(2)));
                } while (ctx->GetU64(3) != ctx->GetU64(0));
                // The two upper parts of the assembled value are or-ed together here; the lower 15
                // bits are added after the branch.
                ctx->SetU64(2, (ulong)(ctx->GetU64(14) | ctx->GetU64(11)));
            }
            else
            {
                ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(14) | ctx->GetU64(11)));
            }
            // The position is advanced by the 3-bit count just read.
            ctx->SetS64(3, ctx->GetS64(9) + 3L);
            // This completes the low 32 bits of the assembled value: with a 3-bit field of 5 and
            // 15-bit fields 1 and 2, the or of 0x40000000, 0x8000 and 2 gives 0x40008002.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) | ctx->GetU64(24)));
            // The position for the count field is written before the skip loop, which rereads
            // offset 8 on each pass.
            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8)), (ulong)((ulong)ctx->GetU64(3)));
            // Only the low 32 bits are stored at record offset 4; the bits above 31 in the 64-bit
            // r2, including sign bits from the signed shift in r14, are dropped.
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(13) + 4)), (uint)((uint)ctx->GetU32(2)));
            // r5 is reset to zero and serves as the skip-loop counter.
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            // Bit 32 of the assembled value goes to record offset 8 as 0 or 1.
            Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(13) + 8)), (uint)((uint)ctx->GetU32(15)));
            // A count of zero skips the loop, so no bytes are consumed and the position stays
            // where the count field left it.
            if (ctx->GetU64(12) != ctx->GetU64(0))
            {
                // r11 is reused as the constant 56 for the refill shift here; its earlier value
                // was already used in the combination above.
                ctx->SetS32(11, 56);
                do
                {
                    // Each pass discards 8 bits from the buffer, using the same shift, count and
                    // refill steps as the single reads.
                    ctx->SetU64(2, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 8));
                    ctx->SetS32(3, ctx->GetS32(3) + -8);
                    Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(2)));
                    ctx->SetU64(4, ((ctx->GetS64(3) < 57L) ? 1UL : 0UL));
                    Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(3)));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 32))));
                        // The counter plus one is saved in r10 before the refill, because the
                        // inner loop uses r5 to hold the buffer.
                        ctx->SetS32(10, (int)((int) ctx->GetU32(5) + 1));
                        // The position is reread from offset 8 on each pass, since the previous
                        // pass stored its update only in memory.
                        ctx->SetU64(9, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8))));
                        do
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20))));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24))));
                            ctx->SetZ32(4, (((uint)Ps2Memory.Read8(ctx, ram, (uint)(((uint)ctx->GetU32(3) + 0))))));
                            ctx->SetU64(5, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0))));
                            // The refill shift here is taken from r11, which was set to 56 above;
                            // the result is the same as in the earlier refill loops.
                            ctx->SetS32(2, (int)((int) ctx->GetU32(11) - (int) ctx->GetU32(7)));
                            ctx->SetU64(4, (ulong)(ctx->GetU64(4) << (int)(ctx->GetU32(2) & 0x3F)));
                            ctx->SetS32(3, (int)((int)ctx->GetU32(3) + 1));
                            ctx->SetU64(5, (ulong)(ctx->GetU64(5) | ctx->GetU64(4)));
                            ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(8)) ? 1UL : 0UL));
                            Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 0)), (ulong)((ulong)ctx->GetU64(5)));
                            Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(3)));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 28))));
                                Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 20)), (uint)((uint)ctx->GetU32(2)));
                            }
                            ctx->SetS32(2, (int)((int) ctx->GetU32(7) + 8));
                            ctx->SetU64(3, ((ctx->GetS64(2) < 57L) ? 1UL : 0UL));
                            Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 24)), (uint)((uint)ctx->GetU32(2)));
                        } while (ctx->GetU64(3) != ctx->GetU64(0));
                        // The position is advanced by the 8 discarded bits.
                        ctx->SetS64(3, ctx->GetS64(9) + 8L);
                    }
                    else
                    {
                        // When no refill is needed, the counter and position are updated in the
                        // same way as on the refill path.
                        ctx->SetU64(9, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8))));
                        ctx->SetS32(10, (int)((int) ctx->GetU32(5) + 1));
                        ctx->SetS64(3, ctx->GetS64(9) + 8L);
                    }
                    // The counter is moved back from r10 into r5.
                    ctx->SetU64(5, (ulong)(ctx->GetU64(10) + ctx->GetU64(0)));
                    // The loop repeats while the counter is below the 3-bit count, making exactly
                    // that many 8-bit skips.
                    ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(12)) ? 1UL : 0UL));
                    // The new position is stored on every pass, so offset 8 stays correct even
                    // when the loop ends after this pass.
                    Ps2Memory.Write64(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 8)), (ulong)((ulong)ctx->GetU64(3)));
                } while (ctx->GetU64(2) != ctx->GetU64(0));
            }
            // The word at offset 4 lies inside the 64-bit buffer at offset 0; in the little-endian
            // layout it is the upper half, which holds the next 32 unread bits, so this only peeks
            // and does not advance.
            ctx->SetZ32(2, (((uint)Ps2Memory.Read32(ctx, ram, (uint)(((uint)ctx->GetU32(6) + 4))))));
            ctx->SetS32(3, unchecked((int)0x01BB));
            // Shifting left by 32 and then arithmetically right by 32 sign-extends the 32-bit
            // word, so it can be compared with the constant as a 64-bit value.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) << (int)(0 + 32)));
            ctx->SetS64(2, ((long)ctx->GetS64(2) >> (int)(0 + 32)));
            // The flag at record offset 12 and the extra call depend only on whether the peeked
            // bits equal 0x01BB.
            if (!(ctx->GetU64(2) == ctx->GetU64(3)))
            {
                // Without a match, the flag is written as 0 and no further bits are consumed.
                Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(13) + 12)), (uint)((uint)ctx->GetU32(0)));
            }
            else
            {
                // With a match, the flag is written as 1.
                ctx->SetS32(2, unchecked((int)((int) ctx->GetU32(0) + 1)));
                // The reader state is passed in the first argument register, so the callee
                // continues reading from the position reached here.
                ctx->SetU64(4, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)(((uint)ctx->GetU32(13) + 12)), (uint)((uint)ctx->GetU32(2)));
                // The guest return address is set before the call, which is why r31 was saved on
                // entry.
                ctx->SetU64(31, 0x46EBD8UL);
                // The same output record is passed in the second argument register.
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(13) + ctx->GetU64(0)));
                sub_0046E378(ctx, ram);
            }
            // The caller's return address is reloaded from the frame, undoing the change made for
            // the nested call.
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(((uint)ctx->GetU32(29) + 0))));
            // r2 is set to 1 after the branch, so the method returns 1 on both the match and
            // no-match paths, whatever the callee left in r2.
            ctx->SetS32(2, unchecked((int)((int) ctx->GetU32(0) + 1)));
            // Releases the 16-byte frame opened on entry, leaving the stack pointer as the caller
            // had it.
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            // Control is handed back through the dispatcher using the restored return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
