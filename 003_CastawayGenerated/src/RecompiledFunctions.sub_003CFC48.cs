/*
 * Reads two packed bit fields from the record whose address arrives in register 4, turns each into
 * a float, and passes each to sub_003D0518, storing those floats and that routine's FPR0 results
 * back into the record. A field's bit position is the word at +4, plus an index times the signed
 * halfword stride at +28, plus the signed bytes at +30 and +32. Its width is the signed byte at
 * +31. The words are found through the record's first word, which points at the location holding
 * the word array's base. The first field uses the index at +20 and the second uses that index plus
 * one.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_003CFC48 (entry=3CFC48)
    public static unsafe void sub_003CFC48(CpuContext* ctx, byte* ram)
    {
        // If RuntimeDispatcher.CheckEntry reports true for this entry address (3996744 is
        // 0x3CFC48), the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(3996744u, ctx, ram)) return;
        // Opens a 32-byte frame: the full 128-bit register 16 goes at sp+16 and register 31 at
        // sp+0, and both are reloaded at the end before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(10, 32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        // Register 4 is overwritten on the next line, so the record pointer is kept in register 16
        // for every later access and for both calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 28u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
        { long prod=(long)ctx->GetS32(3)*(long)ctx->GetS32(4); ctx->LO=(ulong)(int)prod; ctx->HI=(ulong)(int)(prod>>32);
        ctx->SetS32(3, (int)prod); }
        ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 30u)));
        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 32u)));
        ctx->SetS32(7, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 31u)));
        // Bit position = word [+4] + index*stride + byte [+30] + byte [+32]; e.g. 1000 + 120 + 5 +
        // 2 = 1127, which is word 35, bit 7.
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        // The width byte at +31 picks the path: exactly 32 reads a raw 32-bit pattern, and any
        // other width goes through the unsigned-integer path.
        bool bc = ctx->GetU64(7) != ctx->GetU64(10);
        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(4));
        if (!bc)
        {
            // The start word is position>>5 (arithmetic) and the last word is (position+31)>>5
            // (logical). They match only when the position is a multiple of 32: 1120 gives 35 and
            // 35, while 1127 gives 35 and 36.
            ctx->SetS32(2, ctx->GetS32(3) + 31);
            ctx->SetS32(5, ctx->GetS32(3) >> 5);
            ctx->SetU64(7, ctx->GetU64(3) & 31ul);
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 5);
            // Register 6 gets the record's first word, which points at the location holding the
            // word array's base address.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            bool cb = ctx->GetU64(5) != ctx->GetU64(2);
            ctx->SetS32(3, ctx->GetS32(3) + 32);
            if (!cb)
            {
                // Aligned case: the single word at base + start*4 is the whole field.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
            }
            else
            {
                // Unaligned case: the low bits come from the top 32-b bits of the start word and
                // the high bits from the low b bits of the next word, where b is position&31. For
                // b = 7 the result is (start >>> 7) | ((next & 0x7F) << 25).
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
                // Register 3 was advanced by 32 above, so masking with 31 still yields b.
                ctx->SetU64(3, ctx->GetU64(3) & 31ul);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31));
                ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                // Register 7 holds b from the earlier mask, so this shift count is 32-b.
                ctx->SetS32(6, ctx->GetS32(10) - ctx->GetS32(7));
                ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31));
                ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(7) & 31));
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
            }
            // The 32 bits are moved into FPR1 unchanged, so a 32-bit field is taken as a float bit
            // pattern with no conversion, scale or offset.
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20u)));
        }
        else
        {
            // Width 0 skips every word read and yields 0, so the result is just the offset at +40.
            bool bd = ctx->GetU64(7) == ctx->GetU64(0);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            if (!bd)
            {
                // Register 8 is the position one past the field and register 2 is the word holding
                // its last bit; e.g. position 1127 with width 10 ends at 1137, and its last bit,
                // 1136, lies in word 35, the same as the start word.
                ctx->SetS32(8, ctx->GetS32(3) + ctx->GetS32(7));
                ctx->SetS32(5, ctx->GetS32(3) >> 5);
                ctx->SetS32(2, ctx->GetS32(8) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) >>> 5);
                bool be = ctx->GetU64(5) != ctx->GetU64(2);
                ctx->SetU64(9, ctx->GetU64(3) & 31ul);
                if (!be)
                {
                    // Single-word field: the mask is (1<<width)-1 and the result is (word >>> b) &
                    // mask; with width 10 and b 7 the mask is 0x3FF and bits 7 to 16 are returned.
                    ctx->SetS32(2, 1);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(7) & 31));
                    ctx->SetS32(7, ctx->GetS32(2) + -1);
                    bool bf = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                    // The mask is zero when width&31 is 0, e.g. 64 or -32; then the whole word is
                    // returned unshifted.
                    if (!bf)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                        ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(9) & 31));
                        ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(7));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                        ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                    }
                }
                else
                {
                    // Two-word field: the same as the 32-bit case, except that the mask for the
                    // next word uses end position&31 rather than b. E.g. position 1127 with width
                    // 30 ends at 1157, so end&31 = 5 and the result is (start >>> 7) | ((next &
                    // 0x1F) << 25).
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                    ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
                    ctx->SetU64(3, ctx->GetU64(8) & 31ul);
                    ctx->SetS32(2, 1);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31));
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    ctx->SetS32(6, ctx->GetS32(10) - ctx->GetS32(9));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31));
                    ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(9) & 31));
                    ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
                }
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // CvtSW converts as signed, so a value that reads as negative is halved with its low
            // bit kept as a sticky rounding bit, converted, and then doubled; e.g. 0x80000001
            // becomes 0x40000001, about 1.07e9, which doubles to about 2.15e9.
            if (ctx->GetS64(2) < 0L)
            {
                ctx->SetS32(3, (int)ctx->GetU32(2) >>> 1);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetFpuBits(2, ctx->GetU32(2));
                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36u)));
            }
            else
            {
                ctx->SetFpuBits(2, ctx->GetU32(2));
                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36u)));
            }
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 40u)));
            // Result = [+40] + [+36] * field, formed in FPR1; e.g. field 200, scale 0.5 and offset
            // 10 give 110.
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20u)));
        }
        // Arguments for the first call: register 4 is the record, register 5 is 1 and register 6
        // is the index from +20. Register 31 is loaded with the address that follows this call
        // site.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 3997188ul);
        // The first decoded float is stored at +52 before the call.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 52u), ctx->GetFpuBits(1));
        sub_003D0518(ctx, ram);
        // The index and layout fields are read again from the record after the call; the index
        // plus one is kept in register 11 so it can also serve as the second call's argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20u)));
        ctx->SetS32(10, 32);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 28u)));
        ctx->SetS32(11, ctx->GetS32(4) + 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
        { long prod=(long)ctx->GetS32(11)*(long)ctx->GetS32(3); ctx->LO=(ulong)(int)prod; ctx->HI=(ulong)(int)(prod>>32);
        ctx->SetS32(3, (int)prod); }
        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 30u)));
        ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 32u)));
        ctx->SetS32(7, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 31u)));
        // FPR0, as left by the first call, is saved at +56.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 56u), ctx->GetFpuBits(0));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        bool bh = ctx->GetU64(7) != ctx->GetU64(10);
        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(5));
        // The same width test and word extraction as for the first field, now at position [+4] +
        // ([+20]+1)*stride + [+30] + [+32].
        if (!bh)
        {
            ctx->SetS32(2, ctx->GetS32(3) + 31);
            ctx->SetS32(5, ctx->GetS32(3) >> 5);
            ctx->SetU64(7, ctx->GetU64(3) & 31ul);
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 5);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            bool bi = ctx->GetU64(5) != ctx->GetU64(2);
            ctx->SetS32(3, ctx->GetS32(3) + 32);
            if (!bi)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
            }
            else
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
                ctx->SetU64(3, ctx->GetU64(3) & 31ul);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31));
                ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(6, ctx->GetS32(10) - ctx->GetS32(7));
                ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31));
                ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(7) & 31));
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
            }
            ctx->SetFpuBits(1, ctx->GetU32(2));
            // Here the second decoded float is stored at +64 inside each path, rather than after
            // the paths rejoin.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 64u), ctx->GetFpuBits(1));
        }
        else
        {
            bool bj = ctx->GetU64(7) == ctx->GetU64(0);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
            if (!bj)
            {
                ctx->SetS32(8, ctx->GetS32(3) + ctx->GetS32(7));
                ctx->SetS32(5, ctx->GetS32(3) >> 5);
                ctx->SetS32(2, ctx->GetS32(8) + -1);
                ctx->SetS32(2, (int)ctx->GetU32(2) >>> 5);
                bool bk = ctx->GetU64(5) != ctx->GetU64(2);
                ctx->SetU64(9, ctx->GetU64(3) & 31ul);
                if (!bk)
                {
                    ctx->SetS32(2, 1);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(7) & 31));
                    ctx->SetS32(7, ctx->GetS32(2) + -1);
                    bool bl = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                    if (!bl)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                        ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(9) & 31));
                        ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(7));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                        ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                    }
                }
                else
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
                    ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
                    ctx->SetU64(3, ctx->GetU64(8) & 31ul);
                    ctx->SetS32(2, 1);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << ((int)ctx->GetU32(3) & 31));
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    ctx->SetS32(6, ctx->GetS32(10) - ctx->GetS32(9));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << ((int)ctx->GetU32(6) & 31));
                    ctx->SetS32(4, (int)ctx->GetU32(4) >>> ((int)ctx->GetU32(9) & 31));
                    ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
                }
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Register 3 takes the halved value before the test, and only the negative path uses
            // it.
            bool bm = ctx->GetS64(2) < 0L;
            ctx->SetS32(3, (int)ctx->GetU32(2) >>> 1);
            if (!bm)
            {
                ctx->SetFpuBits(2, ctx->GetU32(2));
                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36u)));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetFpuBits(2, ctx->GetU32(2));
                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[2]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36u)));
            }
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 40u)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 64u), ctx->GetFpuBits(1));
        }
        // Second call: the same record, register 6 is index [+20]+1 from register 11, and register
        // 5 is 0 instead of 1.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(11) + ctx->GetU64(0));
        ctx->SetU64(31, 3997624ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003D0518(ctx, ram);
        // FPR0 after the second call is stored at +60; then register 16, register 31 and the stack
        // pointer are restored, and the saved return address is handed to the dispatcher's return
        // hook.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 60u), ctx->GetFpuBits(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
