/*
 * Each method here works on guest registers and guest memory through CpuContext and Ps2Memory:
 * arguments come in registers 4 to 7, results go out in register 2, register 29 is the stack
 * pointer, and register 31 is passed to RuntimeDispatcher.OnReturn at the end. Every method first
 * calls RuntimeDispatcher.CheckEntry and returns at once if it reports true. Two methods fetch an
 * object from a pointer at offset 4 of the object their argument points to, creating and storing
 * it first if that pointer is zero. They then pick one of two constants from a call's result.
 * Several small predicates test whether the word at offset 8 is nonzero. Another group fills a
 * caller-supplied word table with 127, overwrites its first entries with fixed values and writes
 * an entry count through register 6. The last two methods set up and take apart the same object
 * layout at offsets 0 to 28.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes in register 4 a pointer to a pointer to an object, and returns in register 2 one of
    /// two constants. The choice depends on whether sub_001249A0 returns nonzero when given the
    /// object at offset 4 plus 136. That object is created on first use and cached at offset 4.
    /// </summary>
    public static unsafe void sub_00149468(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns at once, skipping both the body and
        // OnReturn; every method in this file opens with the same guard.
        if (RuntimeDispatcher.CheckEntry(1348712, ctx, ram))
            return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // Reserves a 32-byte frame holding register 31 at its base and the 128-bit register 16 at
        // +16; both are reloaded from these slots before the frame is released, so register 16 can
        // serve as the object base across the calls below.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(16));
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
        // A nonzero word at offset 4 is reused as is, so the creation path below runs only while
        // that word is still zero.
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
        }
        else
        {
            (*ctx).SetU64(31, (ulong)1348748);
            (*ctx).SetS32(4, 820);
            // The result of sub_003C03B0, called with 820 in register 4, is handed on as the first
            // argument of sub_0012A6B8, with zero as the second.
            sub_003C03B0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, (ulong)1348760);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_0012A6B8(ctx, ram);
            // Caches whatever register 2 holds after sub_0012A6B8 returns, then reads it back, so
            // both branches leave register 4 equal to the word at offset 4.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(2));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
        }
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, (ulong)1348780);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 136);
        // Called with register 4 pointing 136 bytes into the object and register 5 set to zero;
        // its register 2 result drives the choice below.
        sub_001249A0(ctx, ram);
        (*ctx).SetS32(4, 1974272000);
        (*ctx).SetS32(3, 1452015616);
        (*ctx).SetU64(4, (*ctx).GetU64(4) | 9231);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 41803);
        // A nonzero result selects the constant built in register 4, and zero keeps the one in
        // register 3. Register 3 is then copied to register 2 as the return value.
        if ((*ctx).GetU64(2) != 0)
        {
            (*ctx).SetU64(3, (*ctx).GetU64(4));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Returns 1 in register 2 if the 32-bit word at offset 8 of the object in register 4 is
    /// nonzero, else 0. The test is an unsigned "0 &lt; value", so any nonzero bit pattern,
    /// including one with the sign bit set, gives 1.
    /// </summary>
    public static unsafe void sub_001494D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1348824, ctx, ram))
            return;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8));
        (*ctx).SetU64(2, ((*ctx).GetU64(0) < (*ctx).GetU64(2)) ? 1UL : 0UL);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Fills the word table at register 5 with register 7 copies of 127, then sets the word at
    /// register 6 to 0. If register 7 is at least 2, it replaces the first two entries with 26 and
    /// 33 and ends with 2 at register 6. Nothing is written if register 7 or register 5 is zero.
    /// </summary>
    public static unsafe void sub_001494E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1348840, ctx, ram))
            return;
        if ((*ctx).GetU64(7) != (*ctx).GetU64(0))
        {
            // Register 4 is cleared here as the loop index, whether or not the table pointer turns
            // out to be zero.
            bool b = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!b)
            {
                // Register 7 is already known to be nonzero at this point, so c is false and the
                // fill loop runs at least once. Register 9 records ahead of time whether the count
                // is below 2.
                bool c = (*ctx).GetU64(7) == (*ctx).GetU64(0);
                (*ctx).SetU64(9, ((*ctx).GetU64(7) < (ulong)2) ? 1UL : 0UL);
                if (!c)
                {
                    (*ctx).SetS32(8, 127);
                    (*ctx).SetU64(3, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                    bool d;
                    // Stores 127 at register 3 and steps it by 4 until the unsigned index reaches
                    // register 7. For example, a count of 3 writes at offsets 0, 4 and 8, leaving
                    // register 4 at 3 and register 2 at 0.
                    do
                    {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(8));
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                        (*ctx).SetU64(2, ((*ctx).GetU64(4) < (*ctx).GetU64(7)) ? 1UL : 0UL);
                        d = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
                    } while (d);
                }
                bool e = !((*ctx).GetU64(9) == (*ctx).GetU64(0));
                // Register 6 is cleared whatever the count. With a count of 1 it stays 0 and the
                // table holds only 127.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(0));
                if (!e)
                {
                    (*ctx).SetS32(2, 26);
                    (*ctx).SetS32(3, 1);
                    // The writes alternate between the table and register 6, which goes from 1 to
                    // 2 as each fixed entry is placed; register 2 returns 2 on this path.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
                    (*ctx).SetS32(4, 33);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(3));
                    (*ctx).SetS32(2, 2);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4, (*ctx).GetU32(4));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(2));
                }
            }
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Identical to sub_001494D8: returns 1 when the word at offset 8 of the object in register 4
    /// is nonzero.
    /// </summary>
    public static unsafe void sub_00149550(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1348944, ctx, ram))
            return;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8));
        (*ctx).SetU64(2, ((*ctx).GetU64(0) < (*ctx).GetU64(2)) ? 1UL : 0UL);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Like sub_001494E8 with a threshold of 3. It fills register 7 entries with 127 and, when
    /// there are at least 3, writes 31, 26 and 39 into the first three and leaves 3 at register 6.
    /// The table pointer is copied to register 8 first because register 5 is reused to hold 127.
    /// </summary>
    public static unsafe void sub_00149560(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1348960, ctx, ram))
            return;
        bool a = (*ctx).GetU64(7) == (*ctx).GetU64(0);
        (*ctx).SetU64(8, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        if (!a)
        {
            bool b = (*ctx).GetU64(8) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!b)
            {
                bool c = (*ctx).GetU64(7) == (*ctx).GetU64(0);
                (*ctx).SetU64(9, ((*ctx).GetU64(7) < (ulong)3) ? 1UL : 0UL);
                if (!c)
                {
                    (*ctx).SetS32(5, 127);
                    (*ctx).SetU64(3, (*ctx).GetU64(8) + (*ctx).GetU64(0));
                    bool d;
                    do
                    {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(5));
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                        (*ctx).SetU64(2, ((*ctx).GetU64(4) < (*ctx).GetU64(7)) ? 1UL : 0UL);
                        d = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
                    } while (d);
                }
                bool e = !((*ctx).GetU64(9) == (*ctx).GetU64(0));
                // Register 6 is set to 0 before the fixed entries and then stepped to 1, 2 and 3
                // as each of the three is written.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(0));
                if (!e)
                {
                    (*ctx).SetS32(2, 31);
                    (*ctx).SetS32(3, 1);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(8), (*ctx).GetU32(2));
                    (*ctx).SetS32(4, 26);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(3));
                    (*ctx).SetS32(5, 2);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(8) + 4, (*ctx).GetU32(4));
                    (*ctx).SetS32(3, 39);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(5));
                    (*ctx).SetS32(2, 3);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(8) + 8, (*ctx).GetU32(3));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(2));
                }
            }
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Same nonzero test on the word at offset 8 of the object in register 4.
    /// </summary>
    public static unsafe void sub_001495D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1349080, ctx, ram))
            return;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8));
        (*ctx).SetU64(2, ((*ctx).GetU64(0) < (*ctx).GetU64(2)) ? 1UL : 0UL);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Same flow as sub_001494E8, but the first two entries become 30 and 32 when register 7 is at
    /// least 2.
    /// </summary>
    public static unsafe void sub_001495E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1349096, ctx, ram))
            return;
        if ((*ctx).GetU64(7) != (*ctx).GetU64(0))
        {
            bool b = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!b)
            {
                bool c = (*ctx).GetU64(7) == (*ctx).GetU64(0);
                (*ctx).SetU64(9, ((*ctx).GetU64(7) < (ulong)2) ? 1UL : 0UL);
                if (!c)
                {
                    (*ctx).SetS32(8, 127);
                    (*ctx).SetU64(3, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                    bool d;
                    do
                    {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(8));
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                        (*ctx).SetU64(2, ((*ctx).GetU64(4) < (*ctx).GetU64(7)) ? 1UL : 0UL);
                        d = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
                    } while (d);
                }
                bool e = !((*ctx).GetU64(9) == (*ctx).GetU64(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(0));
                if (!e)
                {
                    (*ctx).SetS32(2, 30);
                    (*ctx).SetS32(3, 1);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
                    (*ctx).SetS32(4, 32);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(3));
                    (*ctx).SetS32(2, 2);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4, (*ctx).GetU32(4));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(2));
                }
            }
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Same nonzero test on the word at offset 8 of the object in register 4.
    /// </summary>
    public static unsafe void sub_00149650(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1349200, ctx, ram))
            return;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8));
        (*ctx).SetU64(2, ((*ctx).GetU64(0) < (*ctx).GetU64(2)) ? 1UL : 0UL);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Fills register 7 words at register 5 with 127, then overwrites the first with 31 and sets
    /// the word at register 6 to 1. Both registers must be nonzero, or nothing is written.
    /// </summary>
    public static unsafe void sub_00149660(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1349216, ctx, ram))
            return;
        if ((*ctx).GetU64(7) != (*ctx).GetU64(0) && (*ctx).GetU64(5) != (*ctx).GetU64(0))
        {
            // Both b and e below test register 7, which the entry condition has already shown to
            // be nonzero, so the loop and the final two writes happen on every path through this
            // block.
            bool b = (*ctx).GetU64(7) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!b)
            {
                (*ctx).SetS32(8, 127);
                (*ctx).SetU64(3, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                bool d;
                do
                {
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(8));
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                    (*ctx).SetU64(2, ((*ctx).GetU64(4) < (*ctx).GetU64(7)) ? 1UL : 0UL);
                    d = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
                } while (d);
            }
            bool e = (*ctx).GetU64(7) == (*ctx).GetU64(0);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(0));
            if (!e)
            {
                (*ctx).SetS32(2, 31);
                (*ctx).SetS32(3, 1);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(3));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Same steps as sub_00149468: a lazily created object at offset 4 is passed, 136 bytes in, to
    /// sub_001249A0, which selects between a different pair of constants.
    /// </summary>
    public static unsafe void sub_001496B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1349304, ctx, ram))
            return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(16));
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
        }
        else
        {
            (*ctx).SetU64(31, (ulong)1349340);
            (*ctx).SetS32(4, 820);
            sub_003C03B0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, (ulong)1349352);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_0012A6B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(2));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4));
        }
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, (ulong)1349372);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 136);
        sub_001249A0(ctx, ram);
        (*ctx).SetS32(4, -1272446976);
        (*ctx).SetS32(3, 1288175616);
        (*ctx).SetU64(4, (*ctx).GetU64(4) | 60034);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 4469);
        // A nonzero result from sub_001249A0 returns the register 4 constant, and zero returns the
        // register 3 one.
        if ((*ctx).GetU64(2) != 0)
        {
            (*ctx).SetU64(3, (*ctx).GetU64(4));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetU64(2, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Same flow as sub_001494E8, but the first two entries become 28 and 26 when register 7 is at
    /// least 2.
    /// </summary>
    public static unsafe void sub_00149728(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1349416, ctx, ram))
            return;
        if ((*ctx).GetU64(7) != (*ctx).GetU64(0))
        {
            bool b = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!b)
            {
                bool c = (*ctx).GetU64(7) == (*ctx).GetU64(0);
                (*ctx).SetU64(9, ((*ctx).GetU64(7) < (ulong)2) ? 1UL : 0UL);
                if (!c)
                {
                    (*ctx).SetS32(8, 127);
                    (*ctx).SetU64(3, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                    bool d;
                    do
                    {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(8));
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                        (*ctx).SetU64(2, ((*ctx).GetU64(4) < (*ctx).GetU64(7)) ? 1UL : 0UL);
                        d = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
                    } while (d);
                }
                bool e = !((*ctx).GetU64(9) == (*ctx).GetU64(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(0));
                if (!e)
                {
                    (*ctx).SetS32(2, 28);
                    (*ctx).SetS32(3, 1);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
                    (*ctx).SetS32(4, 26);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(3));
                    (*ctx).SetS32(2, 2);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4, (*ctx).GetU32(4));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(2));
                }
            }
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Returns in register 2 whether the word at offset 8 of the object in register 4 is nonzero,
    /// inverted when bit 64 is set. That bit lives in the word at offset 12 of an object reached
    /// through the pointers at offset 12 and then offset 16.
    /// </summary>
    public static unsafe void sub_00149790(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1349520, ctx, ram))
            return;
        (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 12));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 16));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 12));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & 64);
        // Flag clear: returns 1 for a nonzero word at offset 8. For example, word 5 gives 1 and
        // word 0 gives 0.
        if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8));
            bool c = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!c)
            {
                (*ctx).SetS32(2, 1);
            }
        }
        else
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8));
            // Flag set: register 2 is preset to 1 and cleared when the word is nonzero, so word 5
            // gives 0 and word 0 gives 1.
            bool b = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, 1);
            if (!b)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Same as sub_00149660 except that the single fixed entry written over the first 127 is 30.
    /// </summary>
    public static unsafe void sub_001497D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1349592, ctx, ram))
            return;
        if ((*ctx).GetU64(7) != (*ctx).GetU64(0) && (*ctx).GetU64(5) != (*ctx).GetU64(0))
        {
            bool b = (*ctx).GetU64(7) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!b)
            {
                (*ctx).SetS32(8, 127);
                (*ctx).SetU64(3, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                bool d;
                do
                {
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(8));
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 1);
                    (*ctx).SetU64(2, ((*ctx).GetU64(4) < (*ctx).GetU64(7)) ? 1UL : 0UL);
                    d = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
                } while (d);
            }
            bool e = (*ctx).GetU64(7) == (*ctx).GetU64(0);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(0));
            if (!e)
            {
                (*ctx).SetS32(2, 30);
                (*ctx).SetS32(3, 1);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6), (*ctx).GetU32(3));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Initialises the object at register 4 and returns the same pointer in register 2. It zeroes
    /// offsets 0 and 4, stores a fixed computed word at 28, calls sub_003DE498 on offsets 8, 12 and
    /// 16 in that order, sets the word at 24 to 1 and the byte at 20 to 0.
    /// </summary>
    public static unsafe void sub_00149830(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1349680, ctx, ram))
            return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        (*ctx).SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(16));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -18712);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(0));
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 8);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(0));
        (*ctx).SetU64(31, (ulong)1349724);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28, (*ctx).GetU32(2));
        sub_003DE498(ctx, ram);
        (*ctx).SetU64(31, (ulong)1349732);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        sub_003DE498(ctx, ram);
        (*ctx).SetU64(31, (ulong)1349740);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 16);
        sub_003DE498(ctx, ram);
        (*ctx).SetS32(3, 1);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24, (*ctx).GetU32(3));
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 20, (byte)(*ctx).GetU32(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    
    /// <summary>
    /// Takes apart an object laid out as in sub_00149830. Register 4 is the object and bit 0 of
    /// register 5 is a flag. It stores the same word at offset 28 and calls sub_001499C8. It then
    /// calls sub_003DE4A8 with each field address and its current contents for offsets 16, 12 and
    /// 8, the reverse of the setup order. It calls sub_003C0480 on the object only when the flag
    /// bit is set.
    /// </summary>
    public static unsafe void sub_00149890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1349776, ctx, ram))
            return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -18712);
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, (ulong)1349816);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 28, (*ctx).GetU32(2));
        // sub_001499C8 receives registers 4 and 5 unchanged from the caller.
        sub_001499C8(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 16));
        (*ctx).SetU64(31, (ulong)1349828);
        (*ctx).SetS32(4, (*ctx).GetS32(17) + 16);
        sub_003DE4A8(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12));
        (*ctx).SetU64(31, (ulong)1349840);
        (*ctx).SetS32(4, (*ctx).GetS32(17) + 12);
        sub_003DE4A8(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8));
        (*ctx).SetU64(31, (ulong)1349852);
        (*ctx).SetS32(4, (*ctx).GetS32(17) + 8);
        sub_003DE4A8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(16) & 1);
        // The flag test is taken before the next line reloads register 16 from the frame; b keeps
        // the result after the register is restored.
        bool b = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        if (!b)
        {
            (*ctx).SetU64(31, (ulong)1349872);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // After this call register 16 is read back from the frame a second time, so it holds
            // the caller's value on return on both paths.
            sub_003C0480(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
