/*
 * Three routines work on one record whose address arrives in register 4. The record holds, at +0,
 * the address of a word that holds the base of a table of 32-bit words. Its other fields are a bit
 * base at +4, an index at +8, a pair of running offsets at +12 and +16, a signed 16-bit stride at
 * +28 and a signed 8-bit field width at +30. Each routine pulls a width-bit unsigned field from
 * that table at a bit position derived from base, index and stride, and the field may straddle two
 * table words. sub_003D2FF0 moves the index up and the offset pair forward, sub_003D3168 moves
 * both back, and sub_003D32D8 resets them before calling sub_003DF618. The two step routines copy
 * a 16-byte block between +84 and +44, calling sub_003D3AF8 twice and then sub_003DF698.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Steps the record forward: +8 becomes index+1 and the field is read at bit base +
    /// (index+2)*stride. The old +16 moves to +12, and +16 becomes old +16 + field + 1. Example:
    /// +16 = 10 with field 3 gives +12 = 10 and +16 = 14.
    /// </summary>
    public static unsafe void sub_003D2FF0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the function returns before touching
        // the stack or the record.
        if (RuntimeDispatcher.CheckEntry(4009968u, ctx, ram)) return;
        // Opens a 48-byte frame on register 29, with the return address at +0 and registers 17 and
        // 16 saved as full 128-bit values at +16 and +32; the same slots are read back before
        // returning.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Register 17 holds the record address for the rest of the function, and the frame restore
        // gives the caller back its own register 17.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 28u));
        ctx->SetS32(3, ctx->GetS32(2) + 2);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        // The 64-bit product also fills LO and HI, each sign-extended from its 32-bit half, but
        // only the low 32 bits reach register 3, so larger products wrap. Example: index 5, stride
        // 8 gives (5+2)*8 = 56.
        long mult1 = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(4));
        ctx->LO = (ulong)(int)mult1;
        ctx->HI = (ulong)(int)(mult1 >> 32);
        ctx->SetS32(3, (int)mult1);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // The width is sign-extended from one byte; a width of 0 skips extraction and yields a
        // field of 0.
        ctx->SetS32(7, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 30u));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // +12 receives the old +16 before +16 is recomputed further down, so the pair becomes
        // previous end and new end.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        bool branch1 = ctx->GetU64(7) == ctx->GetU64(0);
        // Register 6 now holds the absolute bit position: base from +4 plus the product.
        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
        if (!branch1)
        {
            // Computes start word = pos >> 5, end word = (pos + width - 1) >> 5 and bit offset =
            // pos & 31; equal words mean the field lies inside one table word. Example: pos 56,
            // width 8 gives words 1 and 1, offset 24.
            ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(7));
            ctx->SetS32(5, ctx->GetS32(6) >> 5);
            ctx->SetS32(2, ctx->GetS32(3) + -1);
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5));
            bool branch2 = !(ctx->GetU64(5) == ctx->GetU64(2));
            ctx->SetU64(9, ctx->GetU64(6) & 31ul);
            if (!branch2)
            {
                ctx->SetS32(2, 1);
                // The mask is (1 << (width & 31)) - 1; a width of 32 shifts by 0, so the mask
                // becomes 0 and selects the whole-word read below.
                ctx->SetS32(2, (int)(ctx->GetU32(2) << ((int)(ctx->GetU32(7) & 31))));
                ctx->SetS32(6, ctx->GetS32(2) + -1);
                bool branch3 = ctx->GetU64(6) == ctx->GetU64(0);
                if (!branch3)
                {
                    // Single-word case: value = (table[start word] >> offset) & mask. Example:
                    // offset 24, width 8 keeps bits 24..31.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                    ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(4, (int)(ctx->GetU32(4) >> ((int)(ctx->GetU32(9) & 31))));
                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(6));
                }
                else
                {
                    // With a zero mask the entire table[start word] is taken unshifted.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                    ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                // Register 3 carries the extracted field on every path out of this block.
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                // Two-word case: the low part is table[start word] >> offset, and the high part is
                // table[end word] masked to (end & 31) bits and shifted left by 32 - offset.
                // Example: pos 30, width 4 gives end 34, offset 30, mask 3, and value = ((table[1]
                // & 3) << 2) | (table[0] >> 30).
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                ctx->SetS32(4, (int)(ctx->GetU32(2) << 2));
                ctx->SetU64(3, ctx->GetU64(3) & 31ul);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << ((int)(ctx->GetU32(3) & 31))));
                ctx->SetS32(5, (int)(ctx->GetU32(5) << 2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // 0 - offset, cut to 5 bits, equals 32 - offset for offsets 1..31, which is the
                // shift that places the high part just above the low bits.
                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(9));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(3, (int)(ctx->GetU32(3) << ((int)(ctx->GetU32(6) & 31))));
                ctx->SetS32(4, (int)(ctx->GetU32(4) >> ((int)(ctx->GetU32(9) & 31))));
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
            }
        }
        else
        {
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // +16 has not changed yet in this function, so this sets +16 = old +16 + 1 + field,
        // placing the new end field+1 past the previous one.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Register 16 takes the new index, which feeds the arguments of all three calls.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(7, ctx->GetS32(17) + 60);
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetS32(5, 1);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(2));
        // Register 31 is loaded before each call, matching how these functions end by passing
        // register 31 to OnReturn.
        ctx->SetU64(31, 4010248ul);
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        // The first call receives the record, 1, the new index and record+60.
        sub_003D3AF8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4010268ul);
        ctx->SetS32(7, ctx->GetS32(17) + 72);
        // The second call receives the record, 0, the new index + 1 and record+72.
        sub_003D3AF8(ctx, ram);
        // The left/right pair reads the 8 bytes at +84..+91 into register 2 whatever their
        // alignment; with the words at +92 and +96, this copies bytes +84..+99 to +44..+59.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 91u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 84u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 51u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 44u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52u, ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
        // The last call receives the record, the new index + 1, record+84 and record+96.
        ctx->SetS32(6, ctx->GetS32(4) + 84);
        ctx->SetS32(7, ctx->GetS32(4) + 96);
        ctx->SetU64(31, 4010320ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(2));
        sub_003DF698(ctx, ram);
        // Restores both saved registers and the return address, drops the frame, and returns
        // through OnReturn with the restored register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Steps the record back: +8 becomes index-1 and the field is read at bit base + index*stride.
    /// The old +12 moves to +16, and +12 becomes old +12 - field - 1. Example: +12 = 10 with field
    /// 3 gives +16 = 10 and +12 = 6.
    /// </summary>
    public static unsafe void sub_003D3168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4010344u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 28u));
        ctx->SetS32(4, ctx->GetS32(2) + -1);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        // The product uses the index before its decrement, where sub_003D2FF0 uses index+2.
        // Example: index 5, stride 8 gives 40.
        long mult2 = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3));
        ctx->LO = (ulong)(int)mult2;
        ctx->HI = (ulong)(int)(mult2 >> 32);
        ctx->SetS32(2, (int)mult2);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(8, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 30u));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // +16 receives the old +12 before +12 is recomputed further down.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(6));
        bool branch1 = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
        if (!branch1)
        {
            // Same extraction as sub_003D2FF0, except that register 9 holds the table pointer,
            // register 7 the start word and register 10 the bit offset.
            ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(8));
            ctx->SetS32(7, ctx->GetS32(5) >> 5);
            ctx->SetS32(2, ctx->GetS32(3) + -1);
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5));
            bool branch2 = !(ctx->GetU64(7) == ctx->GetU64(2));
            ctx->SetU64(10, ctx->GetU64(5) & 31ul);
            if (!branch2)
            {
                ctx->SetS32(2, 1);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << ((int)(ctx->GetU32(8) & 31))));
                ctx->SetS32(5, ctx->GetS32(2) + -1);
                bool branch3 = ctx->GetU64(5) == ctx->GetU64(0);
                if (!branch3)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                    ctx->SetS32(3, (int)(ctx->GetU32(7) << 2));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(4, (int)(ctx->GetU32(4) >> ((int)(ctx->GetU32(10) & 31))));
                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(5));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                    ctx->SetS32(2, (int)(ctx->GetU32(7) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                ctx->SetS32(4, (int)(ctx->GetU32(2) << 2));
                ctx->SetU64(3, ctx->GetU64(3) & 31ul);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << ((int)(ctx->GetU32(3) & 31))));
                ctx->SetS32(5, (int)(ctx->GetU32(7) << 2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(10));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(3, (int)(ctx->GetU32(3) << ((int)(ctx->GetU32(6) & 31))));
                ctx->SetS32(4, (int)(ctx->GetU32(4) >> ((int)(ctx->GetU32(10) & 31))));
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
            }
        }
        else
        {
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // +12 becomes old +12 - 1 - field, mirroring the forward step's addition.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Register 16 is the decremented index; the first call gets it and the second gets it plus
        // one.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(7, ctx->GetS32(17) + 60);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetS32(5, 1);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
        ctx->SetU64(31, 4010620ul);
        ctx->SetS32(16, ctx->GetS32(16) + 1);
        sub_003D3AF8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4010640ul);
        ctx->SetS32(7, ctx->GetS32(17) + 72);
        sub_003D3AF8(ctx, ram);
        // Copies the 16 bytes +44..+59 back to +84..+99, the opposite direction from sub_003D2FF0.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 51u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 44u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 91u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 84u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 92u, ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
        ctx->SetS32(6, ctx->GetS32(4) + 44);
        ctx->SetS32(7, ctx->GetS32(4) + 56);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(2));
        ctx->SetU64(31, 4010692ul);
        // The last call's second argument is reread from +8, the decremented index, because
        // register 16 now holds that index plus one; the block pointers passed are record+44 and
        // record+56.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        sub_003DF698(ctx, ram);
        // Restores the frame exactly as sub_003D2FF0 does and returns through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Resets the record: copies a 32-bit value from a fixed address into +40, zeroes +8 and +12,
    /// reads the field at bit base + stride, sets +16 = field + 1 and calls sub_003DF618 with the
    /// record.
    /// </summary>
    public static unsafe void sub_003D32D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4010712u, ctx, ram)) return;
        // Only the return address is saved here; the record address stays in register 7 and is not
        // used after the call.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        // The address is 5242880 + 4294958804 in 32-bit arithmetic, which wraps to 5242880 - 8492;
        // the bits pass through FPU register 0 and are stored at +40 unconverted.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958804u));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 28u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 30u));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        // The position is base + stride, the same one the index-times-stride form gives for index
        // 1.
        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 40u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetU32(0));
        // Register 4 holds the width here; a width of 0 makes the field 0.
        bool branch1 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12u, ctx->GetU32(0));
        if (!branch1)
        {
            ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(4));
            ctx->SetS32(5, ctx->GetS32(6) >> 5);
            ctx->SetS32(2, ctx->GetS32(3) + -1);
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5));
            bool branch2 = !(ctx->GetU64(5) == ctx->GetU64(2));
            ctx->SetU64(9, ctx->GetU64(6) & 31ul);
            if (!branch2)
            {
                ctx->SetS32(2, 1);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << ((int)(ctx->GetU32(4) & 31))));
                ctx->SetS32(6, ctx->GetS32(2) + -1);
                bool branch3 = ctx->GetU64(6) == ctx->GetU64(0);
                // The start word's byte offset is computed before the branch but used only by the
                // masked path; the whole-word path recomputes it.
                ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
                if (!branch3)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(4, (int)(ctx->GetU32(4) >> ((int)(ctx->GetU32(9) & 31))));
                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(6));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                    ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
            }
            else
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                ctx->SetS32(4, (int)(ctx->GetU32(2) << 2));
                ctx->SetU64(3, ctx->GetU64(3) & 31ul);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << ((int)(ctx->GetU32(3) & 31))));
                ctx->SetS32(5, (int)(ctx->GetU32(5) << 2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(9));
                ctx->SetS32(3, (int)(ctx->GetU32(3) << ((int)(ctx->GetU32(6) & 31))));
                ctx->SetS32(4, (int)(ctx->GetU32(4) >> ((int)(ctx->GetU32(9) & 31))));
                // The result lands in register 2 here, not register 3 as in the step routines,
                // because the next step adds to register 2.
                ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(4));
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // +16 = field + 1, so a width of 0 leaves +16 at 1.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetU64(31, 4010944ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 16u, ctx->GetU32(2));
        // After the call, the return address is read back from the frame and handed to OnReturn.
        sub_003DF618(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
