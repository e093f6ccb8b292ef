/*
 * Fills the structure passed in r4 from the object passed in r5, which supplies bytes through a
 * routine located by indirect lookup. A first 4-byte read into stack scratch decides the path: if
 * it is nonzero, the function only restores registers and returns. Otherwise it reads a 128-byte
 * block and five 32-bit fields at +128..+144. It then makes, for each element at +148, a run of
 * calls that hand the source successive 12-byte slots. Next it runs helper calls over stack
 * scratch at sp and sp+16, possibly rebuilding the word at +128 digit by digit from a byte string.
 * Finally it calls sub_003CA090, sub_003504A0 and sub_003DE4A8.
 */
namespace Castaway.Generated;

using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    // sub_003C9DB8 @ 0x003C9DB8..0x003CA0B4
    public static void sub_003C9DB8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports it handled this entry address, the body is skipped entirely:
        // no frame is built and no register changes.
        if (RuntimeDispatcher.CheckEntry(0x003C9DB8, ctx, ram)) return;
        // Registers follow MIPS numbering: r29 stack pointer, r31 return address, r4–r7 arguments,
        // r2 result, r16–r23 callee-saved. The 192-byte frame keeps sp+0..47 as scratch, r31 at
        // sp+48 and r16–r23 as 128-bit values at sp+64..176.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -192));
        // r6 = 4 is the byte count for the first indirect read.
        ctx->SetS32(6, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        // r16 keeps the destination structure and r19 the source object across every later call.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        ctx->SetU64(19, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        // The first read targets the 4-byte scratch word at sp+32, which is tested once the call
        // returns.
        ctx->SetS32(5, (int)(ctx->GetS32(29) + 32));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // Every read from the source uses this lookup: the word at r19+24 points to an entry. That
        // entry's signed halfword at +48 is added to r19 to form r4, and its word at +52 is the
        // routine address; r5 is the destination and r6 the byte count.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
        // The routine address is latched before r4 is recomputed, so the call goes to the address
        // read from +52.
        uint f003c9e94_t = ctx->GetU32(2);
        // r31 gets the guest address that follows the call, which a callee hands to OnReturn the
        // way this function does at its end.
        ctx->SetU64(31, 3972612UL);
        ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(f003c9e94_t, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        // A nonzero word ends the work: this branch restores only r16 and the shared epilogue
        // restores the rest. Zero takes the long path.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));
            // The lookup entry is re-read before each read rather than cached. This read fills 128
            // bytes at the start of the structure, and r17 is zeroed for the element loop.
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(6, 128);
            ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
            uint f003ca00c_t = ctx->GetU32(2);
            ctx->SetU64(31, 3972656UL);
            ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(f003ca00c_t, ctx, ram);
            // Five 4-byte reads follow, filling the fields at r16+128, +132, +136, +140 and +144
            // in that order.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));
            ctx->SetS32(5, (int)(ctx->GetS32(16) + 128));
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
            uint f003ca0a8_t = ctx->GetU32(2);
            ctx->SetU64(31, 3972684UL);
            ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(f003ca0a8_t, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));
            ctx->SetS32(5, (int)(ctx->GetS32(16) + 132));
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
            uint f003ca130_t = ctx->GetU32(2);
            ctx->SetU64(31, 3972712UL);
            ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(f003ca130_t, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));
            ctx->SetS32(5, (int)(ctx->GetS32(16) + 136));
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
            uint f003ca1bc_t = ctx->GetU32(2);
            ctx->SetU64(31, 3972740UL);
            ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(f003ca1bc_t, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));
            ctx->SetS32(5, (int)(ctx->GetS32(16) + 140));
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
            uint f003ca230_t = ctx->GetU32(2);
            ctx->SetU64(31, 3972768UL);
            ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(f003ca230_t, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));
            ctx->SetS32(5, (int)(ctx->GetS32(16) + 144));
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
            uint f003ca2a4_t = ctx->GetU32(2);
            ctx->SetU64(31, 3972796UL);
            ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(f003ca2a4_t, ctx, ram);
            // sub_00101750 is called with r4 = r16+148, r5 = the count from +144 and r6 = 0.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 148));
            ctx->SetU64(31, 3972812UL);
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00101750(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
            // A count at +144 of zero or less skips the element loop. r22 = sp+16 is set either
            // way because later calls need it.
            bool f003ca4a8_skip = ctx->GetS64(2) <= 0L;
            ctx->SetS32(22, (int)(ctx->GetS32(29) + 16));
            if (!f003ca4a8_skip)
            {
                // r23 = 12 is the element stride, so element i starts at word(+148) + i*12.
                ctx->SetS32(23, 12);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
                while (true)
                {
                    {
                        // Multiplies mirror the MIPS mult instruction: LO and HI get the low and
                        // high 32 bits, and only the low 32 bits are used, so large products wrap.
                        long f003ca4c4mult0 = (long)ctx->GetS32(17) * (long)ctx->GetS32(23);
                        ctx->LO = (ulong)(int)f003ca4c4mult0;
                        ctx->HI = (ulong)(int)(f003ca4c4mult0 >> 32);
                        ctx->SetS32(4, (int)f003ca4c4mult0);
                    }
                    // r5 becomes word(+132) * word(+136) * word(+140); for example 2, 3 and 4 give
                    // 24.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
                    // r21 keeps i+1 because r17 is reset to 0 just below and reused as the inner
                    // counter.
                    ctx->SetS32(21, (int)(ctx->GetS32(17) + 1));
                    {
                        long f003ca4e4mult1 = (long)ctx->GetS32(5) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)f003ca4e4mult1;
                        ctx->HI = (ulong)(int)(f003ca4e4mult1 >> 32);
                        ctx->SetS32(5, (int)f003ca4e4mult1);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                    ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(20, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                    {
                        long f003ca514mult2 = (long)ctx->GetS32(5) * (long)ctx->GetS32(7);
                        ctx->LO = (ulong)(int)f003ca514mult2;
                        ctx->HI = (ulong)(int)(f003ca514mult2 >> 32);
                        ctx->SetU64(5, (ulong)(long)(int)ctx->LO);
                    }
                    ctx->SetU64(31, 3972884UL);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                    // sub_00101548 receives the element address and the product, with r6 = 0. The
                    // product is recomputed from memory afterwards, so the inner loop sees any
                    // change the call made.
                    sub_00101548(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
                    {
                        long f003ca58amult3 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)f003ca58amult3;
                        ctx->HI = (ulong)(int)(f003ca58amult3 >> 32);
                        ctx->SetS32(2, (int)f003ca58amult3);
                    }
                    {
                        long f003ca5a0mult4 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                        ctx->LO = (ulong)(int)f003ca5a0mult4;
                        ctx->HI = (ulong)(int)(f003ca5a0mult4 >> 32);
                        ctx->SetS32(2, (int)f003ca5a0mult4);
                    }
                    // A product of zero or less skips the inner calls for this element.
                    if (ctx->GetS64(2) <= 0L)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                    }
                    else
                    {
                        // r18 is the byte offset into the element's buffer and grows by 12 per
                        // pass.
                        ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        do
                        {
                            // Each pass gives sub_003DE338 the source object and word(element) +
                            // offset. With a product of 24, the offsets run 0, 12, ..., 276.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                            ctx->SetU64(31, 3972940UL);
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(18)));
                            sub_003DE338(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
                            {
                                long f003ca600mult5 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                                ctx->LO = (ulong)(int)f003ca600mult5;
                                ctx->HI = (ulong)(int)(f003ca600mult5 >> 32);
                                ctx->SetS32(2, (int)f003ca600mult5);
                            }
                            {
                                long f003ca638mult6 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                                ctx->LO = (ulong)(int)f003ca638mult6;
                                ctx->HI = (ulong)(int)(f003ca638mult6 >> 32);
                                ctx->SetS32(2, (int)f003ca638mult6);
                            }
                            // The bound is re-read from the three fields on every pass and
                            // compared signed against the already incremented counter.
                            ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
                            ctx->SetS32(18, (int)(ctx->GetS32(18) + 12));
                        } while (ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                    }
                    // Restoring r17 from r21 advances the element index, and the loop ends once it
                    // reaches the count at +144.
                    ctx->SetU64(17, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
                }
            }
            // sub_003DE540 is called with the scratch area at sp and the structure.
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 3973004UL);
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003DE540(ctx, ram);
            ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 3973016UL);
            ctx->SetU64(4, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
            // sub_00350548 is called on the scratch area at sp+16. sub_003D1CB8 then takes sp, a
            // constant address and sp+16.
            sub_00350548(ctx, ram);
            // The constant address is built in two steps: 5242880 plus -8536 gives 5234344.
            ctx->SetS32(5, 5242880);
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -8536));
            ctx->SetU64(31, 3973036UL);
            ctx->SetU64(6, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
            sub_003D1CB8(ctx, ram);
            // The word at sp+20 is read as a count and sp+16 as the base of 32-bit entries. r2 is
            // decremented before use, so it becomes the last index, and r18 stays 0 when the count
            // is zero or negative.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            bool f003ca770_empty = ctx->GetS64(2) <= 0L;
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            if (!f003ca770_empty)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                // Index times 4 gives the byte offset of the last entry; a count of 3 gives index
                // 2 and offset 8.
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            }
            // A zero last entry, or an empty array, skips the byte pass and leaves the value read
            // from the source in +128.
            if (ctx->GetU64(18) != ctx->GetU64(0))
            {
                // +128 is cleared so the loop can accumulate into it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(0));
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 3973088UL);
                ctx->SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                // The r2 result of sub_0047CA6C, minus one, becomes both the pass counter r17 and
                // the offset of the last byte, since it is added into r18. A negative r17 skips
                // the loop. For a result of 3, bytes at +2, +1 and +0 are visited with r19 = 0, 1,
                // 2.
                sub_0047CA6C(ctx, ram);
                ctx->SetS32(17, (int)(ctx->GetS32(2) + -1));
                bool f003ca7e8_none = ctx->GetS64(17) < 0L;
                ctx->SetS32(18, (int)(ctx->GetS32(17) + ctx->GetS32(18)));
                if (!f003ca7e8_none)
                {
                    do
                    {
                        // r19 counts positions back from the last byte. It goes into f13 as a
                        // float and a fixed bit pattern goes into f12, as inputs to sub_0035DD48,
                        // whose f0 result multiplies the digit below.
                        ctx->SetFpuBits(13, ctx->GetU32(19));
                        ctx->F[13] = Ps2Float.CvtSW((int)ctx->GetFpuBits(13));
                        ctx->SetS32(1, (int)1092616192);
                        ctx->SetFpuBits(12, ctx->GetU32(1));
                        ctx->SetS32(19, (int)(ctx->GetS32(19) + 1));
                        ctx->SetU64(31, 3973136UL);
                        // r17 drops before the call and the loop stops below zero, so the number
                        // of passes equals the r2 result.
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
                        sub_0035DD48(ctx, ram);
                        // Each byte is sign-extended, and subtracting 48, the ASCII code of '0',
                        // maps a digit character to its value.
                        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128u));
                        ctx->SetS32(18, (int)(ctx->GetS32(18) + -1));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -48));
                        ctx->SetFpuBits(1, ctx->GetU32(2));
                        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                        // The value times f0 is converted to an integer by Ps2Float.CvtWS and
                        // added to the running total in +128, which is re-read and rewritten every
                        // pass.
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                        ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(3));
                    } while (ctx->GetS64(17) >= 0L);
                }
            }
            ctx->SetU64(31, 3973196UL);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            // The closing calls go in this order: sub_003CA090 on the structure, sub_003504A0 on
            // sp+16 with r5 = 2, then sub_003DE4A8 with sp and the word at sp+0.
            sub_003CA090(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
            ctx->SetU64(31, 3973208UL);
            ctx->SetS32(5, 2);
            sub_003504A0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(31, 3973220UL);
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003DE4A8(ctx, ram);
            // r16 is restored here for the long path; the nonzero-word path restores it in its own
            // branch.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        }
        // Shared epilogue: r17–r23 and r31 return from the frame, sp moves back by 192, and
        // control goes to OnReturn with the restored return address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 192));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
