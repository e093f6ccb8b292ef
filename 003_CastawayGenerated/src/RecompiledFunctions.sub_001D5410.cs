/*
 * Inserts one 20-byte element, copied from the address in register 6, before the position in
 * register 5. The target is an array whose start, end and capacity-end pointers sit at offsets 0,
 * 4 and 8 of the object in register 4. With spare capacity, the tail is shifted up one slot in
 * place. Otherwise a buffer is obtained through sub_001249B0 with double the element count (or one
 * element when empty); the prefix, the new element and the suffix are copied into it, the old base
 * goes to sub_003C0540 if non-zero, and the three pointers are rewritten. Registers 16 to 20 and
 * 31 are spilled to a 0x60-byte frame and restored on both paths before returning through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // sub_001D5410 @ 0x001d5410
        public static void sub_001D5410(CpuContext* ctx, byte* ram)
        {
            // Passes this function's own guest address, 0x1D5410, and skips the whole body when
            // the dispatcher returns true.
            if (RuntimeDispatcher.CheckEntry(1922064u, ctx, ram)) return;
            // Reserves a 0x60-byte frame. Registers 16 to 20 are saved as full 128-bit values
            // because each guest register is that wide, and register 31 is saved as 64 bits at the
            // frame base.
            ctx->SetS32(29, ctx->GetS32(29) + -0x60);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(17));
            // Registers 16, 17 and 18 keep the array object, the insert position and the source
            // address across the calls below. Adding register 0, which always reads as zero, is a
            // plain move.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Reads the end pointer (offset 4) into register 4 and the capacity-end pointer
            // (offset 8) into register 2.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8u));
            { bool bz_0 = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            if (!bz_0) {
                // If the source lies at or after the insert position but before the end, the shift
                // below moves it up one slot, so register 5 points 20 bytes further on to read the
                // same value. Otherwise register 5 stays at the source address. Example: position
                // 0x1000, end 0x1064, source 0x1014 gives register 5 = 0x1028.
                ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(17) ? 1u : 0u);
                { bool bz_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                if (!bz_1) {
                    ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(4) ? 1u : 0u);
                    ctx->SetS32(5, ctx->GetS32(18) + 0x14);
                    if (ctx->GetU64(2) == 0ul) {
                        ctx->SetU64(5, ctx->GetU64(18));
                    }
                }
                }
                // Copies the last element (end minus 20) into the free slot at end. The copy is
                // two unaligned 8-byte pieces, each read and written with a left/right pair, plus
                // a 4-byte word.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 0xfffffff3u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 0xffffffecu);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 0xfffffffbu);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 0xfffffff4u);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xfffffffcu));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 0x7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 0x0u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 0xfu);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 0x8u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x10u, ctx->GetU32(6));
                // Shifts elements in [position, end-20) up by 20 bytes. It walks backwards so each
                // source is read before it is overwritten, and it is skipped when the insert
                // position is the old last element.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + -0x14);
                if (!(ctx->GetU64(2) == ctx->GetU64(17))) {
                    bool z;
                    do {
                        ctx->SetS32(3, ctx->GetS32(3) + -0x14);
                        ctx->SetS32(2, ctx->GetS32(2) + -0x14);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 0x7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 0x0u);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 0xfu);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 0x8u);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x10u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 0x7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 0x0u);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 0xfu);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 0x8u);
                        z = !(ctx->GetU64(2) == ctx->GetU64(17));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x10u, ctx->GetU32(6));
                    } while (z);
                }
                // Writes the source element, through the possibly adjusted address, into the
                // vacated slot at the insert position.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 0x7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5) + 0x0u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 0xfu);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 0x8u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x10u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 0x7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17) + 0x0u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 0xfu);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 0x8u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x10u, ctx->GetU32(3));
                // Advances the end pointer by one element and skips the reallocation path.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
                ctx->SetS32(2, ctx->GetS32(2) + 0x14);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4u, ctx->GetU32(2));
                goto block_1;
            }
            }
            // Divides the byte length, end minus start, by 20 without a divide. 0xCCCCCCCD is the
            // inverse of 5 modulo 2^32, so an exact multiple of 5 times it gives the quotient by
            // 5, and the arithmetic shift by 2 then divides by 4. Example: 60 bytes gives
            // 60*0xCCCCCCCD mod 2^32 = 12, and 12>>2 = 3.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u));
            ctx->SetS32(3, unchecked((int)0xcccc0000u));
            ctx->SetU64(3, ctx->GetU64(3) | 0xcccdul);
            ctx->SetS32(20, 1);
            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
            { long prod_16 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)prod_16;
            ctx->HI = (ulong)(int)((long)prod_16 >> 32);
            ctx->SetS32(2, (int)prod_16); }
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            // The new count in register 20 is twice the current count, or stays 1 when the count
            // is 0. For example, 3 elements gives 6.
            ctx->SetS32(3, (int)(uint)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0ul) {
                ctx->SetU64(20, ctx->GetU64(3));
            }
            { bool bz_30 = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetS32(5, 0x14);
            if (!bz_30) {
                // Arguments: register 4 is the array object plus 12, register 5 the new byte size
                // (count times 20, so 6 gives 120), register 6 is 4 and register 7 is zero.
                // Register 31 holds the guest return address 0x1D5548.
                ctx->SetS32(4, ctx->GetS32(16) + 0xc);
                { long prod_32 = (long)ctx->GetS32(20) * (long)ctx->GetS32(5);
                ctx->LO = (ulong)(int)prod_32;
                ctx->HI = (ulong)(int)((long)prod_32 >> 32);
                ctx->SetS32(6, 0x4);
                ctx->SetU64(5, ctx->LO);
                ctx->SetU64(31, 0x1d5548ul);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001249B0(ctx, ram);
                { bool bz_33 = true;
                // The call's result in register 2 becomes the new buffer base.
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                if (bz_33) { goto block_0; } } }
            }
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Copies the elements before the insert position, from the old start up to register
            // 17, into the new buffer; register 2 ends at the new slot.
            block_0:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u));
            { bool bz_34 = ctx->GetU64(3) == ctx->GetU64(17);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            if (!bz_34) {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                bool z;
                do {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 0x7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 0x0u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 0xfu);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 0x8u);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x10u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 0x7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 0x0u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 0xfu);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 0x8u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x10u, ctx->GetU32(7));
                    ctx->SetS32(3, ctx->GetS32(3) + 0x14);
                    z = !(ctx->GetU64(3) == ctx->GetU64(4));
                    ctx->SetS32(2, ctx->GetS32(2) + 0x14);
                } while (z);
            }
            }
            // Places the source element in the new slot, then copies the old elements from the
            // insert position up to the old end after it.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 0x7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 0x0u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(18) + 0xfu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(18) + 0x8u);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x10u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 0x7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 0x0u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 0xfu);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 0x8u);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x10u, ctx->GetU32(6));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
            { bool bz_35 = ctx->GetU64(5) == ctx->GetU64(3);
            ctx->SetS32(2, ctx->GetS32(2) + 0x14);
            if (!bz_35) {
                bool z;
                do {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 0x7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5) + 0x0u);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 0xfu);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5) + 0x8u);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x10u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 0x7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 0x0u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 0xfu);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 0x8u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x10u, ctx->GetU32(6));
                    ctx->SetS32(5, ctx->GetS32(5) + 0x14);
                    z = !(ctx->GetU64(5) == ctx->GetU64(3));
                    ctx->SetS32(2, ctx->GetS32(2) + 0x14);
                } while (z);
            }
            }
            // Register 17 now holds the new end pointer. The loop below only steps register 3 over
            // the old elements, 20 bytes at a time, while it is below the old end; it reads and
            // writes no guest memory.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0u));
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
            { bool bz_36 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!bz_36) {
                ctx->SetS32(3, ctx->GetS32(3) + 0x14);
                bool z;
                do {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
                    z = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 0x14);
                } while (z);
            }
            }
            { bool bz_37 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 0x14);
            // The old base in register 4 is passed to sub_003C0540 only when it is non-zero, so a
            // zero base skips the call.
            if (!bz_37) {
                ctx->SetU64(31, 0x1d5650ul);
                sub_003C0540(ctx, ram);
                // Register 2 is set to 20 again after the call, so the product below uses the
                // element size.
                ctx->SetS32(2, 0x14);
            }
            }
            // Stores the new end, the new base, and base plus count times 20 as the capacity end.
            // For example, base 0x2000 with count 6 gives 0x2078.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4u, ctx->GetU32(17));
            { long prod_38 = (long)ctx->GetS32(20) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)prod_38;
            ctx->HI = (ulong)(int)((long)prod_38 >> 32);
            ctx->SetS32(3, (int)prod_38); }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0u, ctx->GetU32(19));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8u, ctx->GetU32(2));
            block_1:;
            // Shared exit for both paths: restores registers 16 to 20 and 31 from the frame,
            // releases the 0x60 bytes and returns to the address in register 31 through the
            // dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0u));
            ctx->SetS32(29, ctx->GetS32(29) + 0x60);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
