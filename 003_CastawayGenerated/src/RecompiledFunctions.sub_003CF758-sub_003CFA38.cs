/*
 * Two routines work on a record whose address arrives in register 4. They read bit fields out of a
 * packed word array and turn them into counters and float values. The array's base is the first
 * word at the address held in the record's +0 field. Bit positions are the word at +4 plus a
 * multiple of the signed 16-bit stride at +28. Field widths come from signed bytes at +30, +31 and
 * +32, and a field that crosses a word boundary is spliced from two 32-bit words. sub_003CFA38
 * resets the record, stores the first field plus one at +12 and passes the record to sub_003CFC48,
 * while sub_003CF758 steps the cursor at +20 down by one and refreshes the counter at +8 and the
 * float slots at +52 through +64 around two calls to sub_003D0518.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Steps the record's cursor back one entry and consumes that entry's field from the
        /// counter. It calls sub_003D0518 for the new and old cursor values, then decodes the next
        /// packed value into the float at +52, keeping the previous one at +64.
        /// </summary>
        public static unsafe void sub_003CF758(CpuContext* ctx, byte* ram) {
            // When CheckEntry reports true the body is skipped entirely, before any stack frame
            // exists.
            if (RuntimeDispatcher.CheckEntry(0x3CF758u, ctx, ram)) return;
            // The 48-byte frame holds register 31 at +0 and the full 128-bit registers 17 and 16
            // at +16 and +32. Register 17 carries the record pointer across both calls, so these
            // must be restored before returning.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 28));
            ctx->SetS32(4, ctx->GetS32(2) + -1);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            { long prod = (long)ctx->GetS32(2) * ctx->GetS32(3); ctx->LO = (ulong)(int)prod;
 ctx->HI = (ulong)(int)(prod >> 32);
 ctx->SetS32(2, (int)prod); }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(8, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 30));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // The decremented cursor goes back to +20, but the bit position computed here still
            // uses the old cursor value.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(4));
            // The counter at +8 is copied to +12 before +8 is reduced further down.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(6));
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
            // A field width of zero skips all reads and yields value 0.
            if (ctx->GetU64(8) != ctx->GetU64(0))
            {
                ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(8));
                // Register 7 is the index of the word holding the first bit, register 2 the index
                // of the word holding the last bit, and register 10 the bit offset inside the
                // first word. For position 136 and width 5, both indexes are 4 and the offset is
                // 8.
                ctx->SetS32(7, ctx->GetS32(5) >> 5);
                ctx->SetS32(2, ctx->GetS32(3) + -1);
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) >> 5));
                ctx->SetU64(10, ctx->GetU64(5) & 31UL);
                if (ctx->GetU64(7) == ctx->GetU64(2))
                {
                    ctx->SetS32(2, 1);
                    // The shift count is masked to 31, so a width of 32 shifts by 0 and produces
                    // mask 0. That case selects the whole-word read instead of masking.
                    ctx->SetS32(2, ctx->GetS32(2) << (int)(ctx->GetU32(8) & 31));
                    ctx->SetS32(5, ctx->GetS32(2) + -1);
                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        // Width 32 with an aligned start: register 3 takes the array base, and the
                        // whole word is fetched below.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                        ctx->SetS32(3, ctx->GetS32(7) << 2);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        // The word is shifted right by the offset, then masked to the field width.
                        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)(ctx->GetU32(10)) & 31)));
                        if (true)
                        {
                            ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(5));
                            goto l_3cf90c;
                        }
                    }
                    ctx->SetS32(2, ctx->GetS32(7) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    l_3cf90c:;
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    if (true) goto l_3cf93c;
                }
                // In this path the field straddles two words. The low part is the first word
                // shifted right by the offset, and the high part is the next word's low bits
                // shifted left by 32 minus the offset. For position 60 and width 8, word 1
                // supplies 4 bits from offset 28, and word 2 supplies its low 4 bits moved up by
                // 4.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                ctx->SetS32(4, ctx->GetS32(2) << 2);
                ctx->SetU64(3, ctx->GetU64(3) & 31UL);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) << (int)(ctx->GetU32(3) & 31));
                ctx->SetS32(5, ctx->GetS32(7) << 2);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // Zero minus the offset, masked to 31 when used as a shift, equals 32 minus the
                // offset.
                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(10));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(3, ctx->GetS32(3) << (int)(ctx->GetU32(6) & 31));
                ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)(ctx->GetU32(10)) & 31)));
                if (true)
                {
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                    goto l_3cf93c;
                }
            }
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            l_3cf93c:;
            // The counter at +8 drops by the field plus one. For example, counter 50 and field 7
            // leave 42.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
            ctx->SetS32(5, 1);
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
            // Register 31 is loaded with the return address before each call.
            ctx->SetU64(31, 0x3CF868UL);
            // Register 16 was read after the decrement, so adding one restores the pre-decrement
            // cursor for the second call. The first call receives the record, 1 and the new
            // cursor.
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            sub_003D0518(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // Whatever the first call leaves in float register 0 is stored at +56.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56, ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x3CF87CUL);
            // The second call receives the record, 0 and the old cursor.
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003D0518(ctx, ram);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 28));
            ctx->SetS32(10, 32);
            // The cursor is reread from memory after the calls. The position then skips the fields
            // sized by +30 and +32 to reach the field whose width is at +31.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            { long prod = (long)ctx->GetS32(3) * ctx->GetS32(4); ctx->LO = (ulong)(int)prod;
 ctx->HI = (ulong)(int)(prod >> 32);
 ctx->SetS32(3, (int)prod); }
            ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 30));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52));
            ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 32));
            ctx->SetS32(7, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 31));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            // The second call's float register 0 goes to +60, and the previous +52 value, loaded
            // into float register 1 above, moves to +64.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 60, ctx->GetFpuBits(0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64, ctx->GetFpuBits(1));
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(4));
            // A width of exactly 32 stores the extracted bits unchanged as the float at +52,
            // skipping the scale and offset step.
            if (ctx->GetU64(7) == ctx->GetU64(10))
            {
                // Register 2 rounds the position up to a word index, so it equals the start word
                // index only when the position is a multiple of 32.
                ctx->SetS32(2, ctx->GetS32(3) + 31);
                ctx->SetS32(5, ctx->GetS32(3) >> 5);
                ctx->SetU64(7, ctx->GetU64(3) & 31UL);
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) >> 5));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(3, ctx->GetS32(3) + 32);
                if (ctx->GetU64(5) == ctx->GetU64(2))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(2, ctx->GetS32(5) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    if (true)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        goto l_3cfb38;
                    }
                }
                // Unaligned 32-bit case: the two neighbouring words are spliced as above, using 32
                // minus the offset as the left shift.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, ctx->GetS32(2) << 2);
                ctx->SetU64(3, ctx->GetU64(3) & 31UL);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) << (int)(ctx->GetU32(3) & 31));
                ctx->SetS32(5, ctx->GetS32(5) << 2);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(6, (ctx->GetS32(10) - ctx->GetS32(7)));
                ctx->SetS32(3, (int)(ctx->GetU32(3) << ((int)(ctx->GetU32(6)) & 31)));
                ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)(ctx->GetU32(7)) & 31)));
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
                l_3cfb38:;
                // The bits are moved into float register 1 without any numeric conversion.
                ctx->SetFpuBits(1, ctx->GetU32(2));
                if (true)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52, ctx->GetFpuBits(1));
                    goto l_3cfb1c;
                }
            }
            // All other widths are extracted with the same single-word or two-word scheme and then
            // converted to float.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            if (ctx->GetU64(7) != ctx->GetU64(0))
            {
                ctx->SetS32(8, ctx->GetS32(3) + ctx->GetS32(7));
                ctx->SetS32(5, ctx->GetS32(3) >> 5);
                ctx->SetS32(2, ctx->GetS32(8) + -1);
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) >> 5));
                ctx->SetU64(9, ctx->GetU64(3) & 31UL);
                if (ctx->GetU64(5) == ctx->GetU64(2))
                {
                    ctx->SetS32(2, 1);
                    ctx->SetS32(2, ctx->GetS32(2) << (int)(ctx->GetU32(7) & 31));
                    ctx->SetS32(7, ctx->GetS32(2) + -1);
                    ctx->SetS32(3, ctx->GetS32(5) << 2);
                    // A mask of zero, which a width of 32 would produce, selects the whole-word
                    // read instead.
                    if (ctx->GetU64(7) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)(ctx->GetU32(9)) & 31)));
                        if (true)
                        {
                            ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(7));
                            goto l_3cfcd8;
                        }
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(2, ctx->GetS32(5) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    if (true)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        goto l_3cfcd8;
                    }
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, ctx->GetS32(2) << 2);
                ctx->SetU64(3, ctx->GetU64(8) & 31UL);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) << (int)(ctx->GetU32(3) & 31));
                ctx->SetS32(5, ctx->GetS32(5) << 2);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(6, (ctx->GetS32(10) - ctx->GetS32(9)));
                ctx->SetS32(3, (int)(ctx->GetU32(3) << ((int)(ctx->GetU32(6)) & 31)));
                ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)(ctx->GetU32(9)) & 31)));
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
                if (true) goto l_3cfcd8;
            }
            // A width of zero gives the raw value 0, so +52 becomes just the offset at +40.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            l_3cfcd8:;
            // The conversion is a signed int conversion, so a register that reads as negative is
            // first halved with its low bit kept. The result is converted and then doubled, which
            // treats the bits as unsigned.
            ctx->SetS32(3, (int)((uint)ctx->GetS32(2) >> 1));
            if (ctx->GetS64(2) >= 0L)
            {
                ctx->SetFpuBits(2, ctx->GetU32(2));
                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                if (true)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
                    goto l_3cfd34;
                }
            }
            // For bits 0x80000001, halving gives 0x40000000 and OR-ing in the low bit gives
            // 0x40000001. Converting and doubling then gives about 2.147e9 rather than a negative
            // number.
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(2, ctx->GetU32(2));
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36));
            l_3cfd34:;
            // The float at +52 becomes the value at +40 plus the value at +36 times the raw
            // number. For example, scale 0.5, offset -10 and raw 6 give -7.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52, ctx->GetFpuBits(1));
            l_3cfb1c:;
            // Both exits restore registers 16, 17 and 31 and release the 48-byte frame before
            // handing control to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Resets the record's cursor and counter, stores a fixed float at +48 and decodes the
        /// field at the first stride. That field plus one goes to +12 before the record is passed
        /// on to sub_003CFC48.
        /// </summary>
        public static unsafe void sub_003CFA38(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x3CFA38u, ctx, ram)) return;
            // The 16-byte frame holds only register 31, which is overwritten by the call below.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(2, 5242880);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            // The uint addition wraps, so this reads a float from a fixed address just below
            // 0x500000, which is stored at +48.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958788));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 28));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
            ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 30));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            // The bit position is the base word at +4 plus one stride, with no cursor multiply
            // because the cursor is zeroed here.
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 48, ctx->GetFpuBits(0));
            // The cursor at +20 and the counter at +8 are both cleared before decoding.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU32(0));
            // A zero width skips the reads and leaves the field value 0.
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(4));
                ctx->SetS32(5, ctx->GetS32(6) >> 5);
                ctx->SetS32(2, ctx->GetS32(3) + -1);
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) >> 5));
                ctx->SetS32(9, ctx->GetS32(6) & 31);
                if (ctx->GetU64(5) == ctx->GetU64(2))
                {
                    ctx->SetS32(2, 1);
                    // As in sub_003CF758, a width of 32 yields mask 0 and takes the whole-word
                    // read.
                    ctx->SetS32(2, ctx->GetS32(2) << (int)(ctx->GetU32(4) & 31));
                    ctx->SetS32(6, ctx->GetS32(2) + -1);
                    ctx->SetS32(3, ctx->GetS32(5) << 2);
                    if (ctx->GetU64(6) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)(ctx->GetU32(9)) & 31)));
                        if (true)
                        {
                            ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(6));
                            goto l_3cfb38;
                        }
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                    ctx->SetS32(2, ctx->GetS32(5) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    if (true)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        goto l_3cfb38;
                    }
                }
                // A field crossing a word boundary is assembled from two words. The low part is
                // shifted right by the offset and the next word's masked low bits are shifted left
                // by 32 minus the offset.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                ctx->SetS32(4, ctx->GetS32(2) << 2);
                ctx->SetU64(3, ctx->GetU64(3) & 31UL);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) << (int)(ctx->GetU32(3) & 31));
                ctx->SetS32(5, ctx->GetS32(5) << 2);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(9));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(3, ctx->GetS32(3) << (int)(ctx->GetU32(6) & 31));
                ctx->SetS32(4, (int)((uint)ctx->GetS32(4) >> ((int)(ctx->GetU32(9)) & 31)));
                if (true)
                {
                    ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
                    goto l_3cfb38;
                }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            l_3cfb38:;
            // The value stored at +12 is the field plus one. A zero width therefore stores 1.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3CFB20UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12, ctx->GetU32(2));
            // The callee receives the record pointer in register 4, and register 31 holds the
            // address to resume at.
            sub_003CFC48(ctx, ram);
            // Register 31 is reloaded from the frame because the call overwrote it.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
