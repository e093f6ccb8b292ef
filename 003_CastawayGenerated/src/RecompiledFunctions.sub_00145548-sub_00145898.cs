/*
 * Methods share a CpuContext register file and the byte array ram. They take arguments in
 * registers 4 to 6, return results in register 2, use register 29 as the stack pointer, and finish
 * by passing register 31 to RuntimeDispatcher.OnReturn. The first two methods split a 24-byte
 * block into two 12-byte blocks and join them back. sub_001455C0 turns five bytes into floats and
 * runs straight into sub_0014560C, which picks the closest of twelve five-byte rows by squared
 * distance and returns its 1-based index. The remaining methods act on an object whose word at
 * offset 508 points to a table of signed 16-bit offsets paired with code addresses, and whose
 * words at offsets 4 and 504 the small accessors read and write.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Copies the 24 bytes at register 4 into two 12-byte blocks: bytes 0 to 11 go to register 5
    /// and bytes 12 to 23 go to register 6. Each block moves as an 8-byte value in register 2 plus
    /// a 32-bit word at offset 8 in register 3, so both registers are overwritten.
    /// </summary>
    public static unsafe void sub_00145548(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this address, the method returns at
        // once and none of its body runs; every method here opens this way.
        if (RuntimeDispatcher.CheckEntry(0x00145548, ctx, ram)) return;
        // The left access at offset +7 and the right access at offset +0 together load the eight
        // bytes starting at the address into register 2.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 19);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 12);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Does the reverse of sub_00145548: the 12 bytes at register 5 become bytes 0 to 11 at
    /// register 4, and the 12 bytes at register 6 become bytes 12 to 23.
    /// </summary>
    public static unsafe void sub_00145580(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00145580, ctx, ram)) return;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 19);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Reads the five unsigned bytes at register 4 and converts each to a float. Byte 0 goes to f2,
    /// byte 1 to f0, byte 2 to f3 and byte 4 to f1, while byte 3 stays in register 3 for
    /// sub_0014560C to convert.
    /// </summary>
    public static unsafe void sub_001455C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001455C0, ctx, ram)) return;
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(2, unchecked((int)0x004B0000));
        // 0x004B0000 plus 0xFFFFF7C0 wraps to 0x004AF7C0, which sub_0014560C uses in register 10
        // as the base of its row table.
        ctx->SetS32(10, ctx->GetS32(2) + unchecked((int)0xFFFFF7C0));
        ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1));
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 2));
        // The integer bits are moved into the FPU register first, and CvtSW then turns that signed
        // integer into a float in place.
        ctx->SetFpuBits(1, ctx->GetU32(3));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        ctx->SetFpuBits(0, ctx->GetU32(6));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 3));
        ctx->SetFpuBits(3, ctx->GetU32(2));
        ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
        ctx->SetFpuBits(2, ctx->GetU32(5));
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        // This is a fall-through, not a call: register 31 is not changed, so the OnReturn in
        // sub_0014560C returns straight to this method's caller.
        sub_0014560C(ctx, ram);
    }
    /// <summary>
    /// Expects f0 to f3, register 3 and register 10 to be set up as sub_001455C0 leaves them. It
    /// compares the five input floats with each of 12 rows of five signed bytes at register 10, and
    /// returns in register 2 the 1-based number of the row with the smallest sum of squared
    /// differences.
    /// </summary>
    public static unsafe void sub_0014560C(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014560C, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFE0));
        ctx->SetFpuBits(4, ctx->GetU32(3));
        ctx->F[4] = Ps2Float.CvtSW((int)ctx->GetFpuBits(4));
        // The five floats are stored in byte order on the stack: offset 0 holds byte 0, offset 4
        // byte 1, offset 8 byte 2, offset 12 byte 3 and offset 16 byte 4. This lets the inner loop
        // walk them with a 4-byte step.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(3));
        // Register 9 keeps the stack base so that register 4 can restart from it for every row.
        ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
        // Register 8 holds the best row number so far; -1 means no row has beaten the starting
        // bound yet.
        ctx->SetS32(8, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
        ctx->SetS32(6, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(4));
        ctx->SetS32(1, unchecked((int)0x45F10000));
        ctx->SetU64(1, ctx->GetU64(1) | 0x0000C000ul);
        // f3 starts as the fixed bit pattern built in register 1 and acts as the bound that a
        // row's distance must fall below.
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetS32(3, ctx->GetS32(6) + -1);
        do
        {
            ctx->SetFpuBits(2, ctx->GetU32(0));
            // The row address is register 10 plus 5 times the row index. For example, row number 3
            // has index 2, giving 2*4+2 = 10 and the address register 10 + 10.
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(7, ctx->GetS32(6) + 1);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetU64(4, ctx->GetU64(9) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(10));
            ctx->SetS32(5, 4);
            do
            {
                // Register 5 counts 4, 3, 2, 1, 0 and is tested after it is decremented, so the
                // loop runs exactly five times, once per float and table byte.
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                { bool condition = ctx->GetS64(5) >= 0; ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]); if (condition) continue; break; }
            }
            while (true);
            // The comparison is strict, so when two rows tie the earlier row stays the best.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[3]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(3, ctx->GetFpuBits(2));
                ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
            }
            ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
            // Register 6 runs from 1 to 12, and register 3 is set to the next row index whether or
            // not the loop continues.
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 13 ? 1 : 0));
            { bool condition = ctx->GetU64(2) != ctx->GetU64(0); ctx->SetS32(3, ctx->GetS32(6) + -1); if (condition) continue; break; }
        }
        while (true);
        ctx->SetS32(2, ctx->GetS32(8) + -1);
        ctx->SetS32(3, 1);
        // If register 8 minus one is not below 12 as an unsigned value, register 8 falls back to
        // 1. This covers the -1 left when no row beat the bound, whose value minus one is -2.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 12 ? 1 : 0));
        if (ctx->GetU64(2) == 0)
        {
            ctx->SetU64(8, ctx->GetU64(3));
        }
        // The shift pair sign-extends the low 16 bits of the row number into register 2, which is
        // the result.
        ctx->SetS32(2, (int)ctx->GetU32(8) << 16);
        ctx->SetS32(2, ctx->GetS32(2) >> 16);
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes a 16-bit signed index in register 4 and clamps it to 1..12. It then reads the word
    /// stored at the address held in slot index of the pointer table at 0x0050AB3C, and returns it
    /// in register 2, or 0 when the slot holds 0.
    /// </summary>
    public static unsafe void sub_001456E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001456E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFE0));
        ctx->SetS32(2, unchecked((int)0x00490000));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // Only the low 16 bits of the argument count. For example, 0x0001FFFF sign-extends to -1
        // and is later clamped to 1.
        ctx->SetS32(4, (int)ctx->GetU32(4) << 16);
        // The word at 0x00491F1C is checked first, and sub_00131858 runs only when that word is
        // zero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 7964));
        ctx->SetS32(16, ctx->GetS32(4) >> 16);
        { bool condition = ctx->GetU64(3) == ctx->GetU64(0); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); if (condition)
        {
            // Register 31 is set to the address just after the call so that the callee's return
            // resumes here.
            ctx->SetU64(31, 0x00145710ul);
            sub_00131858(ctx, ram);
        }
        }
        { bool condition = ctx->GetS64(16) > 0; ctx->SetU64(3, (ulong)(ctx->GetS64(16) < 13 ? 1 : 0)); if (!condition)
        {
            // An index of 0 or below becomes 1, and one of 13 or more becomes 12. Register 3 holds
            // the result of the below-13 test, computed before the branch.
            ctx->SetS32(16, 1);
        }
        else
        {
            ctx->SetS32(2, 12);
            if (ctx->GetU64(3) == 0)
            {
                ctx->SetU64(16, ctx->GetU64(2));
            }
        }
        }
        ctx->SetS32(2, unchecked((int)0x00510000));
        ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFAB3C));
        // The slot address is 0x0050AB3C plus 4 times the index, so index 1 reads 0x0050AB40.
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        { bool condition = ctx->GetU64(3) == ctx->GetU64(0); ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); if (!condition)
        {
            // Only a nonzero pointer is followed; otherwise register 4 keeps the 0 set just
            // before.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Makes four indirect calls on the objects in registers 4 and 5, with register 6 passed as an
    /// argument to one of them. Each call reads a table pointer from the object, takes a signed
    /// 16-bit offset and a code address from one table entry, and passes the object plus that
    /// offset in register 4. Registers 16 to 18 hold the three arguments across the calls and are
    /// restored from the stack at the end.
    /// </summary>
    public static unsafe void sub_00145760(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00145760, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFC0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508));
        // The halfword at table offset 24 is the offset added to the object, and the word at
        // offset 28 is the address handed to RuntimeDispatcher.CallIndirect.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
        { var targetAddress = ctx->GetU32(3);
        ctx->SetU64(31, 0x00145794ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(targetAddress, ctx, ram); }
        // This call uses the second object's table, found at its offset 816, and the entry at
        // offsets 48 and 52.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 816));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
        { var targetAddress = ctx->GetU32(3);
        ctx->SetU64(31, 0x001457A8ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(targetAddress, ctx, ram); }
        // The table pointer is loaded again from offset 508 before each call, so every call uses
        // the value in memory at that moment.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508));
        // This call also receives the third argument in register 5.
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 256));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 260));
        { var targetAddress = ctx->GetU32(3);
        ctx->SetU64(31, 0x001457C0ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(targetAddress, ctx, ram); }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508));
        // This call receives the second object in register 5.
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
        { var targetAddress = ctx->GetU32(3);
        ctx->SetU64(31, 0x001457D8ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(targetAddress, ctx, ram); }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Makes one indirect call through the entry at offsets 48 and 52 of the object's table, then
    /// runs sub_00145838 on the object. It then clears the word at offset 4, stores 1 at offset 504
    /// and leaves 1 in register 2.
    /// </summary>
    public static unsafe void sub_001457F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001457F0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFE0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
        { var targetAddress = ctx->GetU32(3);
        ctx->SetU64(31, 0x00145814ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(targetAddress, ctx, ram); }
        ctx->SetU64(31, 0x0014581Cul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00145838(ctx, ram);
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 504, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_001499C8 four times, with register 4 pointing to offsets 68, 100, 132 and 164 of
    /// the object passed in register 4.
    /// </summary>
    public static unsafe void sub_00145838(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00145838, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFD0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(4) + 68);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        { bool condition;
        do
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0014585Cul);
            // The counter is raised before the call, so the test against 4 after the fourth call
            // ends the loop.
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            sub_001499C8(ctx, ram);
            ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 4 ? 1 : 0));
            condition = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(16) + 32);
        }
        while (condition);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns in register 2 the word at offset 4 of the object in register 4, the word that
    /// sub_00145898 sets and sub_001457F0 clears.
    /// </summary>
    public static unsafe void sub_00145888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00145888, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores register 5 into the word at offset 504 of the object in register 4, the same word
    /// that sub_001457F0 sets to 1.
    /// </summary>
    public static unsafe void sub_00145890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00145890, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 504, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// When register 5 is zero it does nothing but save and restore registers. Otherwise it stores
    /// register 5 at offset 4 of the object and calls sub_00148E18 once for each of the 15 words at
    /// offsets 8 through 64, passing each word in register 4 and the offset-4 word in register 5.
    /// </summary>
    public static unsafe void sub_00145898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00145898, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFC0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        { bool condition = ctx->GetU64(5) == ctx->GetU64(0); Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); if (!condition)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(5));
            ctx->SetS32(16, ctx->GetS32(18) + 8);
            // Register 17 counts 13 down to -1 after each decrement and the loop stops once it
            // goes negative, which gives 15 calls. The next word is loaded only when another call
            // follows.
            ctx->SetS32(17, 14);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                // The second argument is read again from offset 4 on every pass rather than kept
                // in register 5.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetU64(31, 0x001458D8ul);
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                sub_00148E18(ctx, ram);
                { bool condition2 = ctx->GetS64(17) >= 0; if (!condition2) break; }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
