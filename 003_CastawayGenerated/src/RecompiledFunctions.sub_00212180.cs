/*
 * Builds a four-word rectangle from a pair of source words and a halved call result, then may
 * shift its edges by four 4-bit amounts picked in rotated order. Registers 4, 5 and 6 bring in an
 * object pointer, a source holding two words, and a destination that receives words at offsets 0
 * to 12. A packed halfword in a record reached through object+232 supplies the amounts. When that
 * record's halfword at +18 equals 2, an indirect call and a flag test may supply a second packed
 * halfword to subtract first. Registers 16 to 20 and 31 are saved in a 112-byte frame and restored
 * on both paths.
 */
using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled function at 0x00212180
    /// Address: 0x00212180
    /// </summary>
    public static unsafe void sub_00212180(CpuContext* ctx, byte* ram) {
        // When CheckEntry reports true, the function returns before touching the stack or any
        // register.
        if (CheckEntry(0x00212180, ctx, ram)) return;
        // Frame layout: offsets 0 to 15 later hold four nibble words, offset 16 holds register 31,
        // and offsets 32 to 111 hold the 128-bit saved registers 20, 19, 18, 17 and 16.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // Adding register 0 copies a value, so registers 17, 16 and 18 keep incoming registers 4,
        // 5 and 6 across the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(31, 0x002121B0u);
        // Register 20 stays zero unless the flag test in the type-2 branch loads it.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00214258(ctx, ram);
        ctx->SetU64(31, 0x002121B8u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00214258(ctx, ram);
        // Halves the second call's result, rounding toward zero: adding the sign bit before the
        // arithmetic shift makes -5 give -2 and 5 give 2.
        ctx->SetS32(3, (int)(ctx->GetU32(2)) >>> 31);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(7, 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(3, ctx->GetS32(3) >> 1);
        ctx->SetS32(6, ctx->GetS32(4) + ctx->GetS32(3));
        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        // With half h, x at source+0 and y at source+4, the destination gets 0 = y+h, 4 = x+h, 8 =
        // y-h and 12 = x-h. For example, x=100, y=40, h=4 give 44, 104, 36 and 96.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(6));
        // The record at object+232 supplies the selector halfword at +18 and the sign-extended
        // packed halfword at +154, which goes into register 16.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 18));
        bool bc = ctx->GetU64(2) != ctx->GetU64(7);
        ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 154));
        // Only when the selector equals 2, the code calls through the pointer at +20 of the record
        // at object+80, passing the object plus that record's signed halfword at +16.
        if (!bc) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x00212214u);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        CallIndirect(target, ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(17) + 132);
        ctx->SetU64(31, 0x00212224u);
        ctx->SetS32(5, 1);
        // If bit 0 of the halfword at sub_00215868's returned address is clear, register 20 takes
        // the halfword at +1418 of the indirect call's result.
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(3, ctx->GetU64(3) & 1);
        if (ctx->GetU64(3) == ctx->GetU64(0)) {
        ctx->SetS32(20, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 1418));
        }
        }
        bool bc2 = ctx->GetU64(16) != ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(16) >> 4);
        // When both packed values are zero, only register 16 is restored and the destination keeps
        // the unadjusted rectangle.
        if (!bc2 && ctx->GetU64(20) == ctx->GetU64(0)) {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        } else {
        // Masking with 15 after arithmetic shifts yields four values from 0 to 15 even for a
        // negative halfword; 0x1234 stores 4, 3, 2 and 1 at frame offsets 0, 4, 8 and 12.
        ctx->SetS32(2, ctx->GetS32(16) >> 12);
        ctx->SetU64(8, ctx->GetU64(3) & 15);
        ctx->SetU64(9, ctx->GetU64(2) & 15);
        ctx->SetS32(3, ctx->GetS32(16) >> 8);
        ctx->SetU64(6, ctx->GetU64(16) & 15);
        ctx->SetU64(7, ctx->GetU64(3) & 15);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(7));
        bool bc3 = ctx->GetU64(20) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(9));
        // Each stored nibble becomes itself minus the matching nibble of register 20, so entries
        // can go negative; 0x1234 minus 0x0111 gives 3, 2, 1 and 1.
        if (!bc3) {
        ctx->SetS32(5, ctx->GetS32(20) >> 12);
        ctx->SetS32(3, ctx->GetS32(20) >> 4);
        ctx->SetS32(4, ctx->GetS32(20) >> 8);
        ctx->SetU64(3, ctx->GetU64(3) & 15);
        ctx->SetU64(4, ctx->GetU64(4) & 15);
        ctx->SetU64(5, ctx->GetU64(5) & 15);
        ctx->SetU64(2, ctx->GetU64(20) & 15);
        ctx->SetS32(3, ctx->GetS32(8) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(2));
        ctx->SetS32(4, ctx->GetS32(7) - ctx->GetS32(4));
        ctx->SetS32(5, ctx->GetS32(9) - ctx->GetS32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(5));
        }
        // Register 16 is reused for object+132, which is why this branch restores it at its end;
        // only the address from the third sub_00215868 call is read.
        ctx->SetS32(16, ctx->GetS32(17) + 132);
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 0x002122BCu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00215868(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002122C8u);
        ctx->SetS32(5, 1);
        sub_00215868(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002122D4u);
        ctx->SetS32(5, 1);
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(8, -1);
        ctx->SetS32(5, 8);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        // Adding 7 only for a negative v makes the shift pair truncate toward zero, so v minus
        // that multiple of 8 is a signed remainder; v=13 gives 5 and v=-3 gives -3.
        ctx->SetU64(4, (ulong)((ctx->GetS64(8) < ctx->GetS64(3)) ? 1 : 0));
        ctx->SetS32(2, ctx->GetS32(3) + 7);
        if (ctx->GetU64(4) != 0) {
        ctx->SetU64(2, ctx->GetU64(3));
        }
        // Registers 17, 15, 16 and 14 now hold destination words 8, 4, 0 and 12; register 17 no
        // longer holds the object pointer.
        ctx->SetS32(15, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, (int)(ctx->GetU32(2)) << 3);
        ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
        ctx->SetS32(3, (int)(ctx->GetU32(3)) << 16);
        ctx->SetS32(3, ctx->GetS32(3) >> 16);
        // h = (8 - remainder) halved toward zero, which falls from 0 to 7; remainder 5 gives 1 and
        // -3 gives 5.
        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(3));
        ctx->SetS32(2, (int)(ctx->GetU32(5)) >>> 31);
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetS32(5, ctx->GetS32(5) >> 1);
        ctx->SetS32(7, ctx->GetS32(5) + 3);
        ctx->SetS32(9, ctx->GetS32(5) + 1);
        ctx->SetS32(10, ctx->GetS32(5) + 2);
        // For each n of h to h+3, the code takes n+3 when n is negative and n otherwise, then
        // clears the low two bits; subtracting that from n leaves n mod 4 as a frame word index.
        ctx->SetU64(13, (ulong)((ctx->GetS64(8) < ctx->GetS64(7)) ? 1 : 0));
        ctx->SetU64(12, (ulong)((ctx->GetS64(8) < ctx->GetS64(5)) ? 1 : 0));
        ctx->SetU64(11, (ulong)((ctx->GetS64(8) < ctx->GetS64(9)) ? 1 : 0));
        ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(5) + 4);
        ctx->SetU64(8, (ulong)((ctx->GetS64(8) < ctx->GetS64(10)) ? 1 : 0));
        ctx->SetS32(6, ctx->GetS32(5) + 6);
        ctx->SetS32(2, ctx->GetS32(5) + 5);
        if (ctx->GetU64(12) != 0) {
        ctx->SetU64(4, ctx->GetU64(5));
        }
        if (ctx->GetU64(11) != 0) {
        ctx->SetU64(3, ctx->GetU64(9));
        }
        if (ctx->GetU64(8) != 0) {
        ctx->SetU64(2, ctx->GetU64(10));
        }
        if (ctx->GetU64(13) != 0) {
        ctx->SetU64(6, ctx->GetU64(7));
        }
        ctx->SetS32(4, ctx->GetS32(4) >> 2);
        ctx->SetS32(3, ctx->GetS32(3) >> 2);
        ctx->SetS32(4, (int)(ctx->GetU32(4)) << 2);
        ctx->SetS32(3, (int)(ctx->GetU32(3)) << 2);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetS32(6, ctx->GetS32(6) >> 2);
        ctx->SetS32(2, (int)(ctx->GetU32(2)) << 2);
        ctx->SetS32(6, (int)(ctx->GetU32(6)) << 2);
        ctx->SetS32(9, ctx->GetS32(9) - ctx->GetS32(3));
        ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(4));
        ctx->SetS32(10, ctx->GetS32(10) - ctx->GetS32(2));
        ctx->SetS32(7, ctx->GetS32(7) - ctx->GetS32(6));
        ctx->SetS32(5, (int)(ctx->GetU32(5)) << 2);
        ctx->SetS32(9, (int)(ctx->GetU32(9)) << 2);
        // Scaled by 4 and added to register 29, these read entries (h) mod 4, (h+1) mod 4, (h+2)
        // mod 4 and (h+3) mod 4 into registers 2, 6, 3 and 4.
        ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(5));
        ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(9));
        ctx->SetS32(10, (int)(ctx->GetU32(10)) << 2);
        ctx->SetS32(7, (int)(ctx->GetU32(7)) << 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(5, ctx->GetS32(29) + ctx->GetS32(10));
        ctx->SetS32(8, ctx->GetS32(29) + ctx->GetS32(7));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
        // Word 8 gains entry h mod 4, word 4 loses (h+1) mod 4, word 0 loses (h+2) mod 4 and word
        // 12 gains (h+3) mod 4. With h=1 and entries 4, 3, 2, 1, that means +3, -2, -1 and +4.
        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
        ctx->SetS32(15, ctx->GetS32(15) - ctx->GetS32(6));
        ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(3));
        ctx->SetS32(14, ctx->GetS32(14) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(15));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetU32(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        }
        // Registers 17 to 20 and 31 are restored here; register 16 was already restored in
        // whichever branch ran.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // OnReturn receives the restored register 31 as the return address.
        OnReturn(ctx, ctx->GetU32(31));
    }

}
