/*
 * Work on six-float 2D affine transforms, each a 2x2 linear part followed by a translation, held
 * in memory reached through the shared CpuContext. Registers 4 to 7 carry pointer arguments,
 * register 29 serves as the stack pointer and register 31 as the return address. sub_003A3C60
 * multiplies two transforms into a third. sub_003A3D68 uses it to fold the transform at register 5
 * into the one 32 bytes into the object at register 4, then calls a routine whose address it reads
 * from a global word. sub_003A3DA8 reads that same offset-32 transform, maps a rectangle's four
 * corners through it and widens a min/max box to cover them.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Composes two transforms into the one at register 6. A is at register 4 and B at register 5,
    /// each laid out as m0..m5, where a point maps to (x*m0 + y*m2 + m4, x*m1 + y*m3 + m5). The
    /// result applies B first, then A: R0=B0*A0+B1*A2, R1=B0*A1+B1*A3, R2=B2*A0+B3*A2,
    /// R3=B2*A1+B3*A3, R4=B4*A0+B5*A2+A4, R5=B4*A1+B5*A3+A5. Example: B a shift (1,0,0,1,5,0) and A
    /// a scale (2,0,0,2,0,0) give R=(2,0,0,2,10,0).
    /// </summary>
    public static unsafe void sub_003A3C60(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // stack adjustment and the OnReturn call.
        if (RuntimeDispatcher.CheckEntry(0x3A3C60, ctx, ram)) return;
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -64));
        // Each LoadDoubleLeft/LoadDoubleRight pair, at offsets +7 and +0, assembles one 8-byte
        // value from an address that need not be 8-byte aligned. Three pairs pull A's 24 bytes
        // into registers 2, 3 and 7.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(4) + (uint)7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((*ctx).GetU32(4) + (uint)0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked((*ctx).GetU32(4) + (uint)15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked((*ctx).GetU32(4) + (uint)8));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, unchecked((*ctx).GetU32(4) + (uint)23));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, unchecked((*ctx).GetU32(4) + (uint)16));
        // A is copied to stack bytes 0 to 23 and B to bytes 32 to 55. Every float below is read
        // from these copies, and all those reads finish before the first store to register 6.
        // Writing the result therefore cannot alter inputs still to be read, even when register 6
        // points at A or B.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(29) + (uint)7));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((*ctx).GetU32(29) + (uint)0));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked((*ctx).GetU32(29) + (uint)15));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked((*ctx).GetU32(29) + (uint)8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, unchecked((*ctx).GetU32(29) + (uint)23));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked((*ctx).GetU32(29) + (uint)16));
        // B is copied the same way, but its last doubleword lands in register 4, overwriting the A
        // pointer. A caller that needs register 4 afterwards has to set it again.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(5) + (uint)7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((*ctx).GetU32(5) + (uint)0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked((*ctx).GetU32(5) + (uint)15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked((*ctx).GetU32(5) + (uint)8));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((*ctx).GetU32(5) + (uint)23));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((*ctx).GetU32(5) + (uint)16));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((*ctx).GetU32(29) + (uint)39));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((*ctx).GetU32(29) + (uint)32));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked((*ctx).GetU32(29) + (uint)47));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked((*ctx).GetU32(29) + (uint)40));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((*ctx).GetU32(29) + (uint)55));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((*ctx).GetU32(29) + (uint)48));
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)4)));
        (*ctx).SetFpuBits(8, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)12)));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)48)));
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)52)));
        (*ctx).F[9] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[2]);
        (*ctx).SetFpuBits(10, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29))));
        (*ctx).F[7] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[8]);
        (*ctx).SetFpuBits(11, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)8)));
        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)32)));
        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[10]);
        (*ctx).SetFpuBits(6, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)36)));
        (*ctx).F[1] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[11]);
        (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)40)));
        (*ctx).F[9] = Ps2Float.Add((*ctx).F[9], (*ctx).F[7]);
        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)44)));
        (*ctx).F[12] = Ps2Float.Mul((*ctx).F[6], (*ctx).F[8]);
        (*ctx).F[7] = Ps2Float.Mul((*ctx).F[4], (*ctx).F[2]);
        (*ctx).SetFpuBits(13, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)16)));
        (*ctx).F[8] = Ps2Float.Mul((*ctx).F[3], (*ctx).F[8]);
        (*ctx).SetFpuBits(14, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)20)));
        (*ctx).F[2] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[2]);
        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
        (*ctx).F[4] = Ps2Float.Mul((*ctx).F[4], (*ctx).F[10]);
        (*ctx).F[6] = Ps2Float.Mul((*ctx).F[6], (*ctx).F[11]);
        (*ctx).F[5] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[10]);
        (*ctx).F[3] = Ps2Float.Mul((*ctx).F[3], (*ctx).F[11]);
        (*ctx).F[4] = Ps2Float.Add((*ctx).F[4], (*ctx).F[6]);
        (*ctx).F[7] = Ps2Float.Add((*ctx).F[7], (*ctx).F[12]);
        (*ctx).F[5] = Ps2Float.Add((*ctx).F[5], (*ctx).F[3]);
        (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[8]);
        // Results are stored in order at offsets 0 to 20. The first store is R0, the linear
        // product B0*A0+B1*A2.
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(6)), (*ctx).GetFpuBits(4));
        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[13]);
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(6) + (uint)4), (*ctx).GetFpuBits(7));
        (*ctx).F[9] = Ps2Float.Add((*ctx).F[9], (*ctx).F[14]);
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(6) + (uint)8), (*ctx).GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(6) + (uint)12), (*ctx).GetFpuBits(2));
        // The translation words at offsets 16 and 20 include A's own translation (A4 and A5),
        // added just before these stores.
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(6) + (uint)16), (*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(6) + (uint)20), (*ctx).GetFpuBits(9));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 64));
        // The stack pointer is back at its entry value, and control passes to the dispatcher with
        // the address in register 31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Composes the transform at register 5 (applied first) into the transform at register 4 plus
    /// 32, in place. It then calls through a function pointer with register 4 set to that same
    /// transform address. Register 16 and the return address are saved on the stack and restored
    /// before returning.
    /// </summary>
    public static unsafe void sub_003A3D68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3A3D68, ctx, ram)) return;
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -32));
        // All 128 bits of register 16 are saved because it holds the transform address across both
        // calls.
        Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)16), (*ctx).GetVec(16));
        (*ctx).SetS32(16, unchecked((*ctx).GetS32(4) + 32));
        // Register 31 is saved because both calls below overwrite it with their own return points.
        Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)0), (*ctx).GetU64(31));
        (*ctx).SetU64(6, unchecked((*ctx).GetU64(16) + (ulong)(*ctx).GetU64(0)));
        (*ctx).SetU64(31, (ulong)3816836);
        (*ctx).SetU64(4, unchecked((*ctx).GetU64(16) + (ulong)(*ctx).GetU64(0)));
        // Registers 4 and 6 both equal the object address plus 32; adding register 0, the zero
        // register, acts as a copy. So A and the output are the same transform, while register 5
        // passes through as B. The 3816836 put in register 31 is 0x3A3D84, which lies between this
        // function's start and sub_003A3DA8.
        sub_003A3C60(ctx, ram);
        (*ctx).SetS32(3, unchecked((int)5439488));
        (*ctx).SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + (uint)0xFFFF9898u))));
        // The call target is the 32-bit word at 5439488 + 0xFFFF9898, which wraps in 32-bit
        // arithmetic to 0x529898. It is captured before registers 31 and 4 are rewritten.
        uint __targetAddr = (*ctx).GetU32(2);
        (*ctx).SetU64(31, (ulong)3816852);
        (*ctx).SetU64(4, unchecked((*ctx).GetU64(16) + (ulong)(*ctx).GetU64(0)));
        // Register 4 is set again because sub_003A3C60 overwrote it. That call does not touch
        // register 5, so the indirect target still sees the caller's register 5.
        RuntimeDispatcher.CallIndirect(__targetAddr, ctx, ram);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)16)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)0)));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Maps the rectangle at register 6 (x0, y0, x1, y1 at offsets 0, 4, 8, 12) through the
    /// transform at register 4 plus 32. It widens the box at register 5, laid out as min x, min y,
    /// max x, max y, so that it covers all four mapped corners. The box is only ever grown, so its
    /// existing contents act as the starting bound.
    /// </summary>
    public static unsafe void sub_003A3DA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3A3DA8, ctx, ram)) return;
        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6) + (uint)12)));
        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + -64));
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6) + (uint)0)));
        (*ctx).SetS32(10, unchecked((*ctx).GetS32(29) + 32));
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6) + (uint)4)));
        (*ctx).SetS32(9, unchecked((*ctx).GetS32(29) + 48));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(6) + (uint)8)));
        (*ctx).SetU64(8, unchecked((*ctx).GetU64(9) + (ulong)(*ctx).GetU64(0)));
        (*ctx).SetFpuBits(9, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4) + (uint)52)));
        (*ctx).SetU64(7, unchecked((*ctx).GetU64(10) + (ulong)(*ctx).GetU64(0)));
        (*ctx).SetFpuBits(8, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4) + (uint)32)));
        (*ctx).SetS32(3, unchecked((*ctx).GetS32(29) + 16));
        (*ctx).SetFpuBits(7, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4) + (uint)40)));
        (*ctx).SetU64(2, unchecked((*ctx).GetU64(29) + (ulong)(*ctx).GetU64(0)));
        (*ctx).SetFpuBits(6, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4) + (uint)48)));
        (*ctx).SetS32(6, unchecked((int)3));
        (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4) + (uint)36)));
        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4) + (uint)44)));
        // The stack receives two four-float arrays. X values sit at offsets 0 to 12 as x0, x1, x1,
        // x0, and y values at 16 to 28 as y0, y0, y1, y1. Together they walk the corners (x0,y0),
        // (x1,y0), (x1,y1), (x0,y1).
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)20), (*ctx).GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)8), (*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)12), (*ctx).GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)28), (*ctx).GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)0), (*ctx).GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)16), (*ctx).GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)4), (*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(29) + (uint)24), (*ctx).GetFpuBits(3));
        uint l5;
        // This loop runs four times: register 6 starts at 3 and is decremented each pass,
        // continuing while it stays at or above zero (2, 1, 0, then -1 ends it). Registers 2 and 3
        // step through the input x and y values, and registers 7 and 8 through outputs at stack
        // offsets 32 and 48.
        do {
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2) + (uint)0)));
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(6) + -1));
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + (uint)0)));
            (*ctx).F[0] = Ps2Float.Mul((*ctx).F[8], (*ctx).F[0]);
            (*ctx).F[1] = Ps2Float.Mul((*ctx).F[7], (*ctx).F[1]);
            (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
            (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[6]);
            // Mapped x is m0*x + m2*y + m4, with m0, m2 and m4 read from object offsets 32, 40 and
            // 48. Example: corner (1,2) with m=(2,0,0,3,4,5) gives x'=2*1+0*2+4=6.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(7) + (uint)0), (*ctx).GetFpuBits(0));
            (*ctx).SetS32(7, unchecked((*ctx).GetS32(7) + 4));
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(2) + (uint)0)));
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + (uint)0)));
            (*ctx).SetS32(2, unchecked((*ctx).GetS32(2) + 4));
            (*ctx).F[0] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[0]);
            (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + 4));
            (*ctx).F[1] = Ps2Float.Mul((*ctx).F[4], (*ctx).F[1]);
            (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
            (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[9]);
            // Mapped y is m1*x + m3*y + m5, from offsets 36, 44 and 52, matching the layout
            // sub_003A3C60 composes. For the same example, y'=0*1+3*2+5=11.
            Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(8) + (uint)0), (*ctx).GetFpuBits(0));
            // The continue flag is taken from register 6 after its decrement; register 8 advances
            // on the same line.
            l5 = unchecked((*ctx).GetS64(6) >= 0L ? 1U : 0U); (*ctx).SetS32(8, unchecked((*ctx).GetS32(8) + 4));
        } while (!(l5 == 0));
        (*ctx).SetU64(4, unchecked((*ctx).GetU64(9) + (ulong)(*ctx).GetU64(0)));
        (*ctx).SetU64(3, unchecked((*ctx).GetU64(10) + (ulong)(*ctx).GetU64(0)));
        (*ctx).SetU64(6, unchecked((*ctx).GetU64(0) + (ulong)(*ctx).GetU64(0)));
        uint l9;
        // This loop reads the four mapped x values through register 3 and the y values through
        // register 4. It counts register 6 up from 0 and stops once it reaches 4.
        do {
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + (uint)0)));
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5) + (uint)0)));
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[0]);
            // The minimum check uses strict less-than, so a value equal to the stored minimum
            // leaves the box unchanged.
            if ((*ctx).Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5) + (uint)0), (*ctx).GetFpuBits(1));
            }
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(3) + (uint)0)));
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5) + (uint)8)));
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[1]);
            // The maximum x check compares the other way round, writing x only when the stored
            // maximum is less than it.
            if ((*ctx).Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5) + (uint)8), (*ctx).GetFpuBits(1));
            }
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4) + (uint)0)));
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5) + (uint)4)));
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[0]);
            // The y checks repeat the same pattern against box offsets 4 (minimum) and 12
            // (maximum).
            if ((*ctx).Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5) + (uint)4), (*ctx).GetFpuBits(1));
            }
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4) + (uint)0)));
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(5) + (uint)12)));
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[1]);
            if ((*ctx).Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(5) + (uint)12), (*ctx).GetFpuBits(1));
            }
            (*ctx).SetS32(6, unchecked((*ctx).GetS32(6) + 1));
            (*ctx).SetS32(4, unchecked((*ctx).GetS32(4) + 4));
            (*ctx).SetU64(2, unchecked(((*ctx).GetS64(6) < 4L ? 1UL : 0UL)));
            // The loop ends when register 2's less-than-4 test is zero; the same line advances
            // register 3 and then releases the 64-byte frame. Register 2 is left at 0 and register
            // 6 at 4.
            l9 = unchecked(!((*ctx).GetU64(2) == (ulong)(*ctx).GetU64(0)) ? 1U : 0U); (*ctx).SetS32(3, unchecked((*ctx).GetS32(3) + 4));   } while (!(l9 == 0));        (*ctx).SetS32(29, unchecked((*ctx).GetS32(29) + 64));
        // The only memory outputs are the box at register 5 and scratch stack bytes; the rectangle
        // at register 6 and the transform are only read.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
