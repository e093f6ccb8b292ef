/*
 * Two guest routines run on a CpuContext and guest RAM. They take arguments in registers 4 to 8,
 * use register 29 as the stack pointer and register 31 as the return address, and build small
 * float pairs in their own stack frames before passing those frames' addresses to further calls.
 * sub_001993E8 takes a record pointer in register 4 and builds two corner points from the floats
 * at offsets 4, 8, 12 and 16, steered by the flag word at offset 56. It then passes one chosen
 * point to sub_00198EB8. sub_00199510 forms a min and a max corner from a position and a size,
 * then calls through function pointers found by offset in tables reached from its arguments. Each
 * routine begins with RuntimeDispatcher.CheckEntry, ends with RuntimeDispatcher.OnReturn, and pops
 * exactly the frame it pushed, so register 29 matches the caller's value on return.
 */
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Reads the record at register 4, which is also copied to register 6. It keeps two points,
        /// (sp+0, sp+4) and (sp+16, sp+20), and both start as the (x, y) floats at offsets 4 and 8.
        /// Flag bits at offset 56 then move edges by half the values at offsets 12 and 16. Example:
        /// x=10, y=20, offset 12 = 8, offset 16 = 6 and no flags give a second point of (14, 23),
        /// while the first point stays (10, 20).
        /// </summary>
        public static unsafe void sub_001993E8(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body is skipped, so no frame is pushed and
            // nothing below runs.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x001993E8, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // Register 31 is saved because the call to sub_00198EB8 overwrites it, and it is
            // reloaded from sp+48 just before the frame is popped.
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU64(31));
            (*ctx).SetS32(3, (*ctx).GetS32(6) + 4);
            (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4u));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 56u));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(2));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 16u);
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetFpuBits(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetFpuBits(1));
            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4u));
            // b is true when flag bit 16 is set; register 0 reads as zero, so this comparison is a
            // test against zero.
            bool b = ((*ctx).GetU64(2) != (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetFpuBits(0));
            // The constant 1056964608 is the bit pattern of 0.5f, so both branches use half of the
            // offset-12 value. With the bit clear the second point moves to x + half; with it set
            // the first point moves to x - half.
            if (!b)
            {
                (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 12u));
                (*ctx).SetS32(1, 1056964608);
                (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                (*ctx).F[0] = Castaway.Core.Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
                (*ctx).F[0] = Castaway.Core.Ps2Float.Add((*ctx).F[2], (*ctx).F[0]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetFpuBits(0));
            }
            else
            {
                (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 12u));
                (*ctx).SetS32(1, 1056964608);
                (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                (*ctx).F[0] = Castaway.Core.Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
                (*ctx).F[0] = Castaway.Core.Ps2Float.Sub((*ctx).F[2], (*ctx).F[0]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(0));
            }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 56u));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 32u);
            bool che = ((*ctx).GetU64(2) != (*ctx).GetU64(0));
            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 16u));
            // Same scheme in y with flag bit 32 and the value at offset 16: clear adds half to
            // sp+20, and set subtracts half from sp+4 (via sp+20's partner).
            if (!che)
            {
                (*ctx).SetS32(1, 1056964608);
                (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
                (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 20u));
                (*ctx).F[0] = Castaway.Core.Ps2Float.Mul((*ctx).F[0], (*ctx).F[2]);
                (*ctx).F[1] = Castaway.Core.Ps2Float.Add((*ctx).F[1], (*ctx).F[0]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetFpuBits(1));
            }
            else
            {
                (*ctx).SetS32(1, 1056964608);
                (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
                (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
                (*ctx).F[0] = Castaway.Core.Ps2Float.Mul((*ctx).F[0], (*ctx).F[2]);
                (*ctx).F[1] = Castaway.Core.Ps2Float.Sub((*ctx).F[1], (*ctx).F[0]);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetFpuBits(1));
            }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 56u));
            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1u);
            // sp+32 and sp+36 form the point passed on, and it starts as a copy of the first point
            // (sp+0, sp+4).
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetFpuBits(0));
            bool che2 = ((*ctx).GetU64(2) != (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 36u, (*ctx).GetFpuBits(1));
            // With flag bit 1 clear, x is taken from the second point at sp+16 instead.
            if (!che2)
            {
                (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetFpuBits(0));
            }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 56u));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 8u);
            // che3 is true when bit 8 is clear, so unlike the earlier checks, y is replaced by
            // sp+20 when the bit is set.
            bool che3 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 20u));
            if (!che3)
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 36u, (*ctx).GetFpuBits(0));
            }
            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 16u));
            (*ctx).SetU64(4, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            (*ctx).SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 24u));
            (*ctx).F[12] = Castaway.Core.Ps2Float.Add((*ctx).F[12], (*ctx).F[0]);
            (*ctx).SetS32(1, 1065353216);
            (*ctx).SetFpuBits(13, (*ctx).GetU32(1));
            (*ctx).SetS32(6, (*ctx).GetS32(29) + 32);
            (*ctx).SetU64(31, 1676548ul);
            (*ctx).F[12] = Castaway.Core.Ps2Float.Sub((*ctx).F[12], (*ctx).F[1]);
            // Arguments for sub_00198EB8 are: register 4 = the original record pointer, register 5
            // = zero, register 6 = the address of the sp+32 pair, and f13 = 1.0f (bits
            // 1065353216). f12 = the first point's y, plus the offset-16 value, minus the float at
            // offset 24. With the example above and offset 24 = 2, f12 = 20 + 6 - 2 = 24.
            sub_00198EB8(ctx, ram);
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            // Registers 31 and 29 hold their entry values again here, so OnReturn receives the
            // caller's return address.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>
        /// Keeps the register 4, 6 and 7 arguments in registers 16, 17 and 18 across its calls. It
        /// computes min = position - size/2 at sp+0, using the position pair at register 5 and the
        /// size pair at register 6, then max = min + size at sp+16. Example: position (100, 50) and
        /// size (40, 20) give min (80, 40) and max (120, 60).
        /// </summary>
        public static unsafe void sub_00199510(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry skips the body before the 144-byte frame is pushed.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00199510, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -144);
            (*ctx).SetS32(1, 1056964608);
            (*ctx).SetFpuBits(4, (*ctx).GetU32(1));
            // Registers 16 to 18 are saved as full 128-bit values and restored at exit because
            // this routine overwrites them with its arguments; f20 and register 31 are saved for
            // the same reason.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(18));
            (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU64(31));
            (*ctx).SetU64(18, (*ctx).GetU64(7) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetFpuBits(20));
            (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
            (*ctx).SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
            (*ctx).F[2] = Castaway.Core.Ps2Float.Mul((*ctx).F[2], (*ctx).F[4]);
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u));
            (*ctx).F[3] = Castaway.Core.Ps2Float.Mul((*ctx).F[3], (*ctx).F[4]);
            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 20u));
            (*ctx).F[0] = Castaway.Core.Ps2Float.Sub((*ctx).F[0], (*ctx).F[2]);
            (*ctx).F[1] = Castaway.Core.Ps2Float.Sub((*ctx).F[1], (*ctx).F[3]);
            // The min corner is spilled to sp+0 and sp+4 so it survives the indirect calls that
            // follow and can be reloaded to form the max corner.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(0));
            bool che = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetFpuBits(1));
            // The object for the first call is chosen in this order: the word at register 8 offset
            // 20 if nonzero; otherwise, if the word at offset 24 is nonzero, the word at offset 20
            // of the record it points to; otherwise zero.
            if (!che)
            {
                (*ctx).SetU64(7, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            }
            else
            {
                (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 24u));
                bool che2 = ((*ctx).GetU64(8) == (*ctx).GetU64(0));
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!che2)
                {
                    (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 20u));
                }
            }
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 76u));
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(1, 1065353216);
            (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            // The word at offset 76 of that object leads to a table entry. A signed 16-bit value
            // at +16 is added to the object pointer to form register 4, and the word at +20 is the
            // call target. Register 5 is the saved register 4 argument and register 6 is zero.
            uint ind1 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 1676712ul);
            (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(ind1, ctx, ram);
            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 12u));
            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareEq((*ctx).F[0], (*ctx).F[20]);
            // The float at offset 12 of the saved register 7 argument is compared with 1.0f. When
            // it differs, an extra call is made through the table at register 16 offset 96, entry
            // 328/332, with register 5 = 64 and register 6 = 0.
            if ((*ctx).Cop1Condition == true)
            {
                (*ctx).SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
            }
            else
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
                (*ctx).SetS32(5, 64);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 328u));
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 332u));
                uint ind2 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 1676760ul);
                (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(ind2, ctx, ram);
                (*ctx).SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
            }
            (*ctx).SetS32(2, (*ctx).GetS32(29) + 32);
            (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
            (*ctx).SetU64(7, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
            (*ctx).SetS32(6, (*ctx).GetS32(29) + 16);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
            (*ctx).F[1] = Castaway.Core.Ps2Float.Add((*ctx).F[1], (*ctx).F[2]);
            (*ctx).F[0] = Castaway.Core.Ps2Float.Add((*ctx).F[0], (*ctx).F[3]);
            (*ctx).SetS32(8, (*ctx).GetS32(29) + 48);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 408u));
            (*ctx).SetU64(9, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // The max corner goes to sp+16 and sp+20; f2 and f3 are reloaded from the size pair
            // after the call instead of being kept in registers across it.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetFpuBits(1));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetFpuBits(0));
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            // Two more pairs are built: sp+32 = (0, 1.0f) and sp+48 = (1.0f, 0). The 1.0f at sp+36
            // is written through register 2, which equals sp+32.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4u, (*ctx).GetFpuBits(20));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 52u, (*ctx).GetU32(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetFpuBits(20));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 412u));
            // The main call goes through entry 408/412 of the table at offset 96. Its arguments
            // are register 5 = min corner, 6 = max corner, 7 = sp+32, 8 = sp+48, 9 = the saved
            // register 7 argument, and f12 = 0 read back from sp+52.
            uint ind3 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 1676856ul);
            (*ctx).SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 52u));
            Castaway.Core.RuntimeDispatcher.CallIndirect(ind3, ctx, ram);
            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 12u));
            (*ctx).Cop1Condition = Castaway.Core.Ps2Float.CompareEq((*ctx).F[0], (*ctx).F[20]);
            // The offset-12 float is read again here rather than reused, so a change made by the
            // calls in between is seen. When it is not 1.0f, a closing call through entry 336/340
            // mirrors the earlier 328/332 call.
            if ((*ctx).Cop1Condition == true)
            {
                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            }
            else
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 96u));
                (*ctx).SetS32(5, 64);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 336u));
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 340u));
                uint ind4 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 1676904ul);
                (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                Castaway.Core.RuntimeDispatcher.CallIndirect(ind4, ctx, ram);
                (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            }
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
            (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 64u));
            (*ctx).SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 128u));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 144);
            // All saved registers, including f20, are restored and the 144-byte frame is popped
            // before OnReturn.
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
