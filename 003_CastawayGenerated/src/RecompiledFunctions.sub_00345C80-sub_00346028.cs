/*
 * Helpers that work on an emulated MIPS CPU context and guest RAM using the usual calling
 * convention. Arguments arrive in general registers 4–7 (a0–a3) and float registers 12–15, results
 * leave in register 2 or float register 0, register 29 is the stack pointer and register 31 the
 * return address. Several methods copy small blocks between fixed offsets of the object in a0
 * (1644–1848) or into a caller buffer in a1, using paired unaligned left/right doubleword
 * accesses. A method that calls out writes the resume address into register 31 first, so it saves
 * register 31 and any callee-saved registers it uses (16–17, float 20–23) in its frame and
 * restores them before RuntimeDispatcher.OnReturn. One method classifies a point against a
 * rectangle as a 4-bit mask, and another normalizes a 2D vector and feeds its x to sub_0035D8E0.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

#pragma warning disable IL2026

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>PS2 0x00345C80</summary>
        public static unsafe void sub_00345C80(CpuContext* ctx, byte* ram)
        {
            // CheckEntry receives this method's own address (3431552 is 0x345C80); when it returns
            // true the body is skipped, and every method below opens the same way.
            if (RuntimeDispatcher.CheckEntry(3431552u, ctx, ram)) return;
            // Each Left/Right pair moves one possibly unaligned doubleword: the Left access names
            // its last byte (base+7) and the Right its first, so 1795/1788 together cover bytes
            // 1788–1795. All three doublewords (1788–1811) are loaded into registers 2, 3 and 5
            // before any store, and those registers stay clobbered with the copied data.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((*ctx).GetU32(4) + 1795u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((*ctx).GetU32(4) + 1788u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ((*ctx).GetU32(4) + 1803u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ((*ctx).GetU32(4) + 1796u));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ((*ctx).GetU32(4) + 1811u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ((*ctx).GetU32(4) + 1804u));
            // The destination starts 32 bytes after the source (1820 = 1788 + 32), so the 24-byte
            // ranges 1788–1811 and 1820–1843 do not overlap.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((*ctx).GetU32(4) + 1827u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((*ctx).GetU32(4) + 1820u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ((*ctx).GetU32(4) + 1835u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ((*ctx).GetU32(4) + 1828u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ((*ctx).GetU32(4) + 1843u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ((*ctx).GetU32(4) + 1836u));
            // A leaf method: register 31 is never changed, so it returns straight to the caller's
            // address.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>PS2 0x00345CB8</summary>
        public static unsafe void sub_00345CB8(CpuContext* ctx, byte* ram)
        {
            // The 64-byte frame holds register 16 at +48, register 17 at +32 and the return
            // address at +16. Bytes 0–15 are a scratch buffer passed in a1 to both callees.
            if (RuntimeDispatcher.CheckEntry(3431608u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 48u), (*ctx).GetVec(16));
            Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetVec(17));
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetU64(31));
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // Copies 12 bytes from a1 into object offsets 1788–1799: a possibly unaligned
            // doubleword at a1+0..7 plus a word at a1+8.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((*ctx).GetU32(17) + 7u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(17));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 8u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((*ctx).GetU32(16) + 1795u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((*ctx).GetU32(16) + 1788u));
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 1796u), (*ctx).GetU32(3));
            (*ctx).SetS32(6, (*ctx).GetS32(16) + 1788);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3431672ul);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // First call: a0 = object, a1 = stack scratch buffer, a2 = object+1788 (the 12 bytes
            // just written), and register 31 = 3431672 (0x345CF8), the point just after this call.
            sub_0030A1B0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3431692ul);
            (*ctx).SetS32(7, (*ctx).GetS32(4) + 1644);
            // Second call: a0 = object, a1 = the same scratch buffer, so anything the first call
            // wrote there reaches this one, a2 = the original source pointer, and a3 =
            // object+1644.
            sub_0030CF40(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 48u)));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32u)));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 16u)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            // Registers 16, 17 and 31 are restored and the frame released before returning;
            // register 2 from the second call is passed back as is.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>PS2 0x00345D20</summary>
        public static unsafe void sub_00345D20(CpuContext* ctx, byte* ram)
        {
            // Loads a pointer from the word at a0 and passes the floats at offsets 144, 148, 152
            // and 156 of the data it points to in float registers 12, 13, 14 and 15; a0 itself
            // goes to sub_00345D50 unchanged.
            if (RuntimeDispatcher.CheckEntry(3431712u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            // The return address is saved because the nested call overwrites register 31.
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
            (*ctx).SetFpuBits(15, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 156u)));
            (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 144u)));
            (*ctx).SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 148u)));
            (*ctx).SetU64(31, 3431744ul);
            (*ctx).SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 152u)));
            // Register 2 from sub_00345D50, the 4-bit mask, is returned unchanged.
            sub_00345D50(ctx, ram);
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>PS2 0x00345D50</summary>
        public static unsafe void sub_00345D50(CpuContext* ctx, byte* ram)
        {
            // Inputs: a0 = object, float 12/13 = lower x/y bounds, float 14/15 = upper x/y bounds.
            // The mask returned in register 2 compares the two floats that sub_003EC348 leaves at
            // the frame base against that rectangle.
            if (RuntimeDispatcher.CheckEntry(3431760u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 512);
            // Float registers 20–23 are preserved across calls, so the caller's values are spilled
            // to +32..+56 and the bounds are moved into them to survive sub_003EC348: 20 = float
            // 12, 21 = float 14, 22 = float 13, 23 = float 15.
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 56u), (*ctx).GetFpuBits(23));
            (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 48u), (*ctx).GetFpuBits(22));
            (*ctx).SetFpuBits(23, (*ctx).GetFpuBits(15));
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 40u), (*ctx).GetFpuBits(21));
            (*ctx).SetFpuBits(22, (*ctx).GetFpuBits(13));
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetFpuBits(20));
            (*ctx).SetFpuBits(21, (*ctx).GetFpuBits(14));
            Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetU64(31));
            (*ctx).SetU64(31, 3431812ul);
            (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(12));
            sub_003EC348(ctx, ram);
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[20]);
            // Register 2 is cleared first so each test only ORs in its bit; bit 1 is set when x <
            // lower x bound (f20).
            bool _b = (*ctx).Cop1Condition == false;
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!_b)
            {
                (*ctx).SetS32(2, 1);
            }
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[21], (*ctx).F[0]);
            // Bit 2 is set when upper x bound (f21) < x.
            if ((*ctx).Cop1Condition)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 2ul);
            }
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 4u)));
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[22]);
            // Bit 4 is set when y (sp+4) < lower y bound (f22).
            if ((*ctx).Cop1Condition)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 4ul);
            }
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[23], (*ctx).F[0]);
            // Bit 8 is set when upper y bound (f23) < y. Example: bounds x 0..10, y 0..10 and
            // point (-1, 12) give 1 | 8 = 9; a point inside or on an edge gives 0 because every
            // comparison is strict.
            if ((*ctx).Cop1Condition)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 8ul);
            }
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 16u)));
            (*ctx).SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 56u)));
            (*ctx).SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 48u)));
            (*ctx).SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 40u)));
            (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 32u)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            // Floats 20–23 and the return address have been restored from the frame; the mask
            // stays in register 2.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>PS2 0x00345DF0</summary>
        public static unsafe void sub_00345DF0(CpuContext* ctx, byte* ram)
        {
            // Reads a 2D vector (x at a0, y at a0+4), normalizes it unless its length is exactly
            // zero, clamps x to [-1, 1] and passes it to sub_0035D8E0 in float 12. The result
            // comes back in float 0 and is replaced by 2π minus itself when y is negative.
            if (RuntimeDispatcher.CheckEntry(3431920u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
            (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetFpuBits(20));
            // Storing the zero register and reading it back sets f20 to +0.0f, the constant for
            // both the zero-length test and the y sign test; f20 is callee-saved, so its old value
            // was spilled to +32 first.
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 8u), (*ctx).GetU32(0));
            (*ctx).F[0] = Ps2Float.Mul((*ctx).F[2], (*ctx).F[2]);
            Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetU64(31));
            (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 8u)));
            (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 4u)));
            // x and y are kept at sp+0 and sp+4 so the normalized values can overwrite them and be
            // read again later.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(2));
            (*ctx).F[1] = Ps2Float.Mul((*ctx).F[3], (*ctx).F[3]);
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 4u), (*ctx).GetFpuBits(3));
            (*ctx).F[1] = Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
            (*ctx).F[1] = Ps2Float.Sqrt((*ctx).F[1]);
            (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[1], (*ctx).F[20]);
            // Length is sqrt(x*x + y*y); for example (3, 4) gives 5. A zero vector skips
            // normalization and x stays 0.
            bool _b = (*ctx).Cop1Condition;
            (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            // 1065353216 is the bit pattern 0x3F800000, 1.0f. Multiplying both components by
            // 1/length gives the unit vector, so (3, 4) becomes (0.6, 0.8).
            if (!_b)
            {
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                (*ctx).F[0] = Ps2Float.Div((*ctx).F[0], (*ctx).F[1]);
                (*ctx).F[1] = Ps2Float.Mul((*ctx).F[3], (*ctx).F[0]);
                (*ctx).F[0] = Ps2Float.Mul((*ctx).F[2], (*ctx).F[0]);
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 4u), (*ctx).GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(0));
                (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
            }
            (*ctx).SetS32(1, 1065353216);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[12]);
            // x is clamped into [-1, 1] (1.0f here, then -1082130432 = 0xBF800000, -1.0f), so
            // rounding in the normalization cannot hand sub_0035D8E0 a value just outside that
            // range.
            if ((*ctx).Cop1Condition)
            {
                (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(0));
            }
            (*ctx).SetS32(1, -1082130432);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[12], (*ctx).F[0]);
            if ((*ctx).Cop1Condition)
            {
                (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(0));
            }
            (*ctx).SetU64(31, 3432096ul);
            // Register 31 holds 3432096 (0x345EA0), the point just after this call; the result
            // comes back in float 0.
            sub_0035D8E0(ctx, ram);
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 4u)));
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[20]);
            // y is read again from sp+4: the normalized y, or the raw y for a zero vector.
            bool _b2 = (*ctx).Cop1Condition == false;
            (*ctx).SetFpuBits(2, (*ctx).GetFpuBits(0));
            // When y < 0, 1086914560 | 4059 forms 0x40C90FDB, about 6.2831855 (2π), and the result
            // becomes 2π minus it. So (3, -4) yields 2π − sub_0035D8E0(0.6), while (3, 4) yields
            // sub_0035D8E0(0.6) unchanged.
            if (!_b2)
            {
                (*ctx).SetS32(1, 1086914560);
                (*ctx).SetU64(1, (*ctx).GetU64(1) | 4059ul);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                (*ctx).F[2] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[2]);
            }
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 16u)));
            (*ctx).SetFpuBits(0, (*ctx).GetFpuBits(2));
            (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 32u)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
            // Float 20 and the return address are restored, and the result is in float 0.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>PS2 0x00345EE0</summary>
        public static unsafe void sub_00345EE0(CpuContext* ctx, byte* ram)
        {
            // Writes three words to the buffer at a1. They are zero by default, or the first three
            // words at offset 320 of the block returned by a function reached through a2, when a2
            // is non-null and that block is non-null.
            if (RuntimeDispatcher.CheckEntry(3432160u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
            // Register 16 keeps the output pointer from a1 across the indirect call; its old value
            // and the return address are saved in a 112-byte frame.
            Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 96u), (*ctx).GetVec(16));
            Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 80u), (*ctx).GetU64(31));
            (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // Three zero words at sp+0..11 are copied to the output as an unaligned doubleword
            // plus a word, so the output is (0, 0, 0) when a2 is null or the call returns null.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 4u), (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 8u), (*ctx).GetU32(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((*ctx).GetU32(29) + 7u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 8u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((*ctx).GetU32(16) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(16));
            // When a2 is null, everything after the default write is skipped.
            bool _b = (*ctx).GetU64(6) == (*ctx).GetU64(0);
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 8u), (*ctx).GetU32(3));
            if (!_b)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(6) + 80u)));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(3) + 176u)));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 180u)));
                // In the data at [a2+80], the signed 16-bit value at +176 is added to a2 to form
                // a0, and the word at +180 is the address called through
                // RuntimeDispatcher.CallIndirect, returning to 3432236 (0x345F2C).
                uint r = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 3432236ul);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(r, ctx, ram);
                // A zero in register 2 leaves the default output in place.
                bool _b2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(4, (*ctx).GetS32(2) + 272);
                if (!_b2)
                {
                    (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(2) + 272u)));
                    // Copies 64 bytes, block offsets 272–335, to sp+16..79 as four 128-bit rows;
                    // a0 = block + 272 addresses rows two to four.
                    Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetVec(3));
                    (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(4) + 16u)));
                    Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetVec(2));
                    (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(4) + 32u)));
                    Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 48u), (*ctx).GetVec(3));
                    (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(4) + 48u)));
                    Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 64u), (*ctx).GetVec(2));
                    // Only the fourth row (block offsets 320–331, now at sp+64..75) goes out, as
                    // words to output +0, +4 and +8.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((*ctx).GetU32(29) + 71u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((*ctx).GetU32(29) + 64u));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 72u)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((*ctx).GetU32(16) + 7u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 8u), (*ctx).GetU32(3));
                }
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 96u)));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 80u)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>PS2 0x00345F80</summary>
        public static unsafe void sub_00345F80(CpuContext* ctx, byte* ram)
        {
            // Same flow as sub_00345EE0, but the default output is (0, 0, 1.0f), and on success
            // the first three words of the third row (block offsets 304–315) are copied.
            if (RuntimeDispatcher.CheckEntry(3432320u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
            (*ctx).SetS32(1, 1065353216);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 96u), (*ctx).GetVec(16));
            Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 80u), (*ctx).GetU64(31));
            (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // Writes 0 at sp+0, 1.0f (float 0 holds 0x3F800000) at sp+8 and 0 at sp+4, then copies
            // those 12 bytes to the output at a1.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 8u), (*ctx).GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 4u), (*ctx).GetU32(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((*ctx).GetU32(29) + 7u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 8u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((*ctx).GetU32(16) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(16));
            // When a2 is null, the default (0, 0, 1.0) stands.
            bool _b = (*ctx).GetU64(6) == (*ctx).GetU64(0);
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 8u), (*ctx).GetU32(3));
            if (!_b)
            {
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(6) + 80u)));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(3) + 176u)));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 180u)));
                // Same indirect call as in sub_00345EE0, with return point 3432404 (0x345FD4).
                uint r = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 3432404ul);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(r, ctx, ram);
                // A null result keeps the default.
                bool _b2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(4, (*ctx).GetS32(2) + 272);
                if (!_b2)
                {
                    (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(2) + 272u)));
                    Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetVec(3));
                    (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(4) + 16u)));
                    Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetVec(2));
                    (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(4) + 32u)));
                    Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 48u), (*ctx).GetVec(3));
                    (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(4) + 48u)));
                    Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 64u), (*ctx).GetVec(2));
                    // Reads sp+48..59, which holds block offsets 304–315, the third of the four
                    // copied rows.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((*ctx).GetU32(29) + 55u));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((*ctx).GetU32(29) + 48u));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 56u)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((*ctx).GetU32(16) + 7u));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 8u), (*ctx).GetU32(3));
                }
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 96u)));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 80u)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
            // Register 16 and the return address are restored; the result is written only to the
            // buffer at a1.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }

        /// <summary>PS2 0x00346028</summary>
        public static unsafe void sub_00346028(CpuContext* ctx, byte* ram)
        {
            // Stores three arguments into the object at a0: a3 at offset 1772, a1 at offset 1848
            // and a2 at offset 1768.
            if (RuntimeDispatcher.CheckEntry(3432488u, ctx, ram)) return;
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 1772u, (*ctx).GetU32(7));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 1848u, (*ctx).GetU32(5));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 1768u, (*ctx).GetU32(6));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
