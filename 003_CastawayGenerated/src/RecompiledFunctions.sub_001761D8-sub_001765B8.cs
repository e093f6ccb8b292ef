/*
 * Each method here mirrors one routine that works on a shared CpuContext and a flat ram buffer.
 * Arguments arrive in registers 4 and 5, values come back in register 2, register 29 is the stack
 * pointer, register 31 holds the return address, and register 0 serves as zero: adding it makes a
 * plain copy, and storing it clears a field. Every method first asks RuntimeDispatcher.CheckEntry
 * whether to run its body and ends by passing register 31 to RuntimeDispatcher.OnReturn. Methods
 * that call others save register 31, plus any of registers 16, 17 or F20 they reuse, in a frame
 * cut from register 29. They load register 31 with a link value before each call and restore
 * everything before returning. Most routines read or update 32-bit fields at fixed offsets of the
 * object passed in register 4, such as the 0x90/0x94 pair that three of them set, clear and
 * advance.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 2 ends as 1 when the float at offset 0x98 of the object whose pointer sits at
    /// 0x50A680 compares equal to F1, and as 0 otherwise. F1 is loaded from register 0's bits. The
    /// address comes from 0x510000 + 0xFFFFA680, which wraps in 32-bit arithmetic to 0x50A680.
    /// </summary>
    public static unsafe void sub_001761D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns at once, skipping both the body and the
        // OnReturn call.
        if (RuntimeDispatcher.CheckEntry(0x001761D8u, ctx, ram)) return;
        (*ctx).SetS32(2, unchecked((int)(5308416)));
        (*ctx).SetFpuBits(1, (*ctx).GetU32(0));
        (*ctx).SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFFA680u))));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x00000098u));
        (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[0], (*ctx).F[1]);
        // The compare result is captured before register 2 is overwritten with 1, so the later
        // test still sees the comparison and not the new register value.
        bool condition = (*ctx).Cop1Condition;
        (*ctx).SetS32(2, 1);
        if (!condition)
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        // No call is made and no frame is built, so register 31 still holds the caller's return
        // address here.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Copies two words from the buffer pointed to by field 0x84 of the object in register 4 into
    /// offsets 0 and 4 of the destination in register 5. Then it copies an 8-byte value from offset
    /// 0x50 of the source object to offset 8 of the destination.
    /// </summary>
    public static unsafe void sub_00176208(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176208u, ctx, ram)) return;
        (*ctx).SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0x00000084u))));
        // A null pointer in field 0x84 leaves destination words 0 and 4 untouched, but the 8-byte
        // copy below still runs.
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
        {
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
            // The words pass through F0 and F1 as raw bits with no float conversion, so any bit
            // pattern is copied exactly; those registers keep the copied values afterwards.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetFpuBits(0));
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x00000004u));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 0x00000004u, (*ctx).GetFpuBits(1));
        }
        // The left/right load pair fills register 2 with the eight bytes at offsets 0x50 through
        // 0x57 without needing 8-byte alignment; the left half names the highest byte address, the
        // right half the lowest.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(4) + 0x00000057u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(4) + 0x00000050u);
        // The matching store pair writes the same eight bytes to offsets 0x08 through 0x0F of the
        // destination. Register 2 is left holding the copied value.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(5) + 0x0000000Fu);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(5) + 0x00000008u);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Sets field 0x90 of the object in register 4 to 1 and resets the float at 0x94 to zero bits,
    /// and also returns 1 in register 2.
    /// </summary>
    public static unsafe void sub_00176240(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176240u, ctx, ram)) return;
        (*ctx).SetS32(2, unchecked((int)(1)));
        // Once this runs, sub_001762C0 starts adding to 0x94 from zero, because it advances 0x94
        // only while 0x90 equals 1.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000094u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000090u, (*ctx).GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static unsafe void sub_00176250(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176250u, ctx, ram)) return;
        // Clearing 0x90 stops sub_001762C0 from advancing 0x94, and from then on that routine
        // returns 0.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000090u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000094u, (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Reads the pointer at field 0x7C of the object in register 4. If that pointer is non-null, it
    /// follows the pointer at that object's 0x5F0. When that pointer is non-null and its 0x9C word
    /// equals 1, it calls sub_001AEA10 and clears field 0xCC of the first object. In every other
    /// non-null case it calls sub_001DCAB8 with the 0x7C pointer.
    /// </summary>
    public static unsafe void sub_00176260(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176260u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(-32)));
        // Register 16 keeps the object pointer across the calls, so its caller's value is saved
        // here and reloaded on every path before register 31 is restored.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x0000007Cu))));
        // With no object at 0x7C nothing is called; only the saved register 16 is reloaded.
        if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));
        }
        else
        {
            (*ctx).SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0x000005F0u))));
            bool cleared = false;
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x0000009Cu))));
                (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 1ul);
                // XOR with 1 turns this into a test for equality with 1: a word of 1 gives 0 and
                // takes this branch, while any other value, such as 0 or 2, falls through to
                // sub_001DCAB8.
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    (*ctx).SetU64(31, 1532576ul);
                    // Register 4 still holds the pointer read from 0x7C, so that pointer is the
                    // argument here.
                    sub_001AEA10(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x000000CCu, (*ctx).GetU32(0));
                    cleared = true;
                }
            }
            // Reached when the 0x5F0 pointer is null or its 0x9C word is not 1; register 4 is
            // reloaded from field 0x7C before the call.
            if (!cleared)
            {
                (*ctx).SetU64(31, 1532592ul);
                (*ctx).SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x0000007Cu))));
                sub_001DCAB8(ctx, ram);
            }
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(32)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// While field 0x90 equals 1, it adds the float at 0x49FDC4 (0x4A0000 + 0xFFFFFDC4, wrapped) to
    /// the value at 0x94 and stores the sum back. It returns 1 in register 2 when the constant in
    /// F1, built from an upper half OR'd with 0x5000, is less than the new sum. Otherwise, or when
    /// 0x90 is not 1, it returns 0.
    /// </summary>
    public static unsafe void sub_001762C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001762C0u, ctx, ram)) return;
        (*ctx).SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0x00000090u))));
        (*ctx).SetS32(3, unchecked((int)(1)));
        // The flag test is taken before register 2 is zeroed, so the default result is 0 whatever
        // 0x90 held.
        bool isActive = (*ctx).GetU64(2) == (*ctx).GetU64(3);
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (isActive)
        {
            (*ctx).SetS32(2, unchecked((int)(4849664)));
            (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0x00000094u));
            (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFFFDC4u));
            (*ctx).SetS32(1, unchecked((int)(1203961856)));
            (*ctx).SetU64(1, (*ctx).GetU64(1) | 20480ul);
            (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
            (*ctx).SetS32(2, unchecked((int)(1)));
            (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[2]);
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[0]);
            bool condition = (*ctx).Cop1Condition;
            // The sum is written back whether or not the limit was passed; only the return value
            // depends on the comparison.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000094u, (*ctx).GetFpuBits(0));
            if (!condition)
            {
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Swaps the two arguments and forwards to sub_001788A8: the callee gets the old register 5 in
    /// register 4 and the old register 4 in register 5.
    /// </summary>
    public static unsafe void sub_00176310(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176310u, ctx, ram)) return;
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(-16)));
        (*ctx).SetU64(4, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // Register 2 carries the original register 4 across the swap, because register 4 is
        // overwritten first.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 1532712ul);
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // Whatever the callee leaves in register 2 passes back unchanged, since only registers 31
        // and 29 are restored after it.
        sub_001788A8(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(16)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Performs the same argument swap as sub_00176310 but forwards to sub_00178908.
    /// </summary>
    public static unsafe void sub_00176338(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176338u, ctx, ram)) return;
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(-16)));
        (*ctx).SetU64(4, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 1532752ul);
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_00178908(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(16)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Clears one word field of the object in register 4, chosen by the code in register 5: 0
    /// clears 0x30, 21 clears 0x34, 22 clears 0x38, 15 clears 0x3C and 16 clears 0x40. Code 18
    /// leads to the check at the end. Any other code writes nothing.
    /// </summary>
    public static unsafe void sub_00176360(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176360u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(-16)));
        // The frame is built before any branch, so every path has to restore register 31 and
        // register 29.
        bool isZero = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        bool restoreReturnAddress = false;
        if (isZero)
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000030u, (*ctx).GetU32(0));
            restoreReturnAddress = true;
        }
        if (!restoreReturnAddress)
        {
            (*ctx).SetS32(2, unchecked((int)(21)));
            // Each test compares against the code loaded one step earlier while loading the next
            // one, so the chained tests match 21, 22, 15, 16 and finally 18.
            bool matches = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, unchecked((int)(22)));
            if (matches)
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000034u, (*ctx).GetU32(0));
                restoreReturnAddress = true;
            }
        }
        if (!restoreReturnAddress)
        {
            bool matches = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, unchecked((int)(15)));
            if (matches)
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000038u, (*ctx).GetU32(0));
                restoreReturnAddress = true;
            }
        }
        if (!restoreReturnAddress)
        {
            bool matches = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, unchecked((int)(16)));
            if (matches)
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x0000003Cu, (*ctx).GetU32(0));
                restoreReturnAddress = true;
            }
        }
        if (!restoreReturnAddress)
        {
            bool matches = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, unchecked((int)(18)));
            if (matches)
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000040u, (*ctx).GetU32(0));
                restoreReturnAddress = true;
            }
        }
        if (!restoreReturnAddress)
        {
            // Register 31 is reloaded here because this is the last test and most of its outcomes
            // return straight away.
            bool matches = (*ctx).GetU64(5) == (*ctx).GetU64(2);
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            if (matches)
            {
                (*ctx).SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 0x00000098u))));
                // A zero word at 0x98 ends the routine without touching anything else.
                bool flagClear = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, unchecked((int)(5308416)));
                if (!flagClear)
                {
                    (*ctx).SetS32(3, (*ctx).GetS32(2) + 19376);
                    (*ctx).SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x00000054u))));
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x000000B0u))));
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                        {
                            // Fields 0x9C and 0x98 are cleared before the call. The argument is
                            // reread from 0x514C04 because register 2 now holds the 0xB0 word.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x0000009Cu, (*ctx).GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x00000098u, (*ctx).GetU32(0));
                            (*ctx).SetU64(31, 1532920ul);
                            (*ctx).SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x00000054u))));
                            sub_002BBCD8(ctx, ram);
                            restoreReturnAddress = true;
                        }
                    }
                }
            }
        }
        // After the call register 31 holds a link value, so it is reloaded again here; the other
        // matched paths reload the same saved value.
        if (restoreReturnAddress)
        {
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(16)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Stores the float argument from F12 into one field of the object in register 4, chosen by the
    /// code in register 5: 21 goes to 0x34, 22 to 0x38, 15 to 0x3C and 16 to 0x40. Codes 21 and 22
    /// first call sub_002E8BA8 and also set field 0xA4 to 1.
    /// </summary>
    public static unsafe void sub_00176408(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176408u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(-64)));
        (*ctx).SetS32(2, unchecked((int)(21)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // F20's previous value is saved at 0x30 and restored at exit, because F20 holds a copy of
        // F12 made before any call and that copy is what gets stored.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0x00000030u, (*ctx).GetFpuBits(20));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        bool matches = (*ctx).GetU64(16) == (*ctx).GetU64(2);
        (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(12));
        bool done = false;
        if (matches)
        {
            (*ctx).SetU64(31, 1532984ul);
            sub_002E8BA8(ctx, ram);
            // A null result, or a non-null result whose word at 0x5114 is non-zero, lets the store
            // go ahead. A non-null result with a zero word there skips it.
            bool isZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, unchecked((int)(5308416)));
            bool skip = false;
            if (!isZero)
            {
                (*ctx).SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x00005114u))));
                bool isNull = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, unchecked((int)(22)));
                // When the store is skipped, register 2 moves to the next code, which cannot equal
                // register 16, so nothing at all is stored for this code.
                skip = isNull;
            }
            if (!skip)
            {
                (*ctx).SetS32(2, unchecked((int)(1)));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x00000034u, (*ctx).GetFpuBits(20));
                // Field 0xA4 is set to 1 only on the 21 and 22 paths.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x000000A4u, (*ctx).GetU32(2));
                done = true;
            }
        }
        else
        {
            (*ctx).SetS32(2, unchecked((int)(22)));
        }
        if (!done)
        {
            bool matchesSecond = (*ctx).GetU64(16) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, unchecked((int)(15)));
            if (matchesSecond)
            {
                (*ctx).SetU64(31, 1533040ul);
                sub_002E8BA8(ctx, ram);
                bool isZero = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(2, unchecked((int)(5308416)));
                bool skip = false;
                if (!isZero)
                {
                    (*ctx).SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x00005114u))));
                    bool isNull = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, unchecked((int)(15)));
                    skip = isNull;
                }
                if (!skip)
                {
                    (*ctx).SetS32(2, unchecked((int)(1)));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x00000038u, (*ctx).GetFpuBits(20));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x000000A4u, (*ctx).GetU32(2));
                    done = true;
                }
            }
        }
        if (!done)
        {
            bool matchesThird = (*ctx).GetU64(16) == (*ctx).GetU64(2);
            (*ctx).SetS32(2, unchecked((int)(16)));
            if (matchesThird)
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x0000003Cu, (*ctx).GetFpuBits(20));
                done = true;
            }
        }
        // Code 16 is reached only after the 21, 22 and 15 tests have each loaded their successor
        // into register 2.
        if (!done && (*ctx).GetU64(16) == (*ctx).GetU64(2))
        {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0x00000040u, (*ctx).GetFpuBits(20));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x00000030u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(64)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Calls sub_00177468 with the object in register 4, then clears field 0x30 of that object.
    /// Register 16 keeps the pointer across the call.
    /// </summary>
    public static unsafe void sub_001764C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001764C8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(-32)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 1533148ul);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        sub_00177468(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x00000030u, (*ctx).GetU32(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(32)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static unsafe void sub_001764F0(CpuContext* ctx, byte* ram)
    {
        // Loads a fixed bit pattern into F0 through register 1 and returns it; no memory is
        // touched.
        if (RuntimeDispatcher.CheckEntry(0x001764F0u, ctx, ram)) return;
        (*ctx).SetS32(1, unchecked((int)(1065353216)));
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Clears field 0xCC of the object in register 4. Then, if the pointer word at 0x514C00
    /// (0x510000 + 0x4C00) is non-null, it calls sub_002E1BC0 with that pointer in register 4 and 0
    /// in register 5.
    /// </summary>
    public static unsafe void sub_00176500(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176500u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(-16)));
        (*ctx).SetS32(2, unchecked((int)(5308416)));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x000000CCu, (*ctx).GetU32(0));
        (*ctx).SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x00004C00u))));
        bool isNull = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        if (!isNull)
        {
            (*ctx).SetU64(31, 1533220ul);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_002E1BC0(ctx, ram);
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(16)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// When register 5 is non-null, it calls sub_0024D728 with that pointer. It then calls
    /// sub_001AE2E0 with that call's result in register 4 and the original pointer in register 5,
    /// and returns whatever that leaves in register 2. A null register 5 returns 0.
    /// </summary>
    public static unsafe void sub_00176530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176530u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(-32)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        bool isNull = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        // The clear of 0xCC comes before the branch, so it takes effect on both paths.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x000000CCu, (*ctx).GetU32(0));
        if (!isNull)
        {
            (*ctx).SetU64(31, 1533264ul);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_0024D728(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1533276ul);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_001AE2E0(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));
        }
        else
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(32)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Calls sub_00346710 with the object in register 4 and passes its result to sub_00346758. When
    /// the second result is non-null, it calls sub_003457E8 on it with 1 in register 5.
    /// </summary>
    public static unsafe void sub_00176578(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176578u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(-32)));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 1533324ul);
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        sub_00346710(ctx, ram);
        (*ctx).SetU64(31, 1533332ul);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_00346758(ctx, ram);
        bool isNull = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // The second result is stored at offset 4 of the object before the null test, so a null
        // result is recorded as well.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x00000004u, (*ctx).GetU32(2));
        if (!isNull)
        {
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1533352ul);
            (*ctx).SetS32(5, 1);
            sub_003457E8(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(32)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    /// <summary>
    /// Works like sub_00176500, but sets field 0x8C of the object to 1 instead of clearing 0xCC,
    /// before the same conditional call through 0x514C00.
    /// </summary>
    public static unsafe void sub_001765B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001765B8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(-16)));
        (*ctx).SetS32(2, unchecked((int)(1)));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(3, unchecked((int)(5308416)));
        // This field is written before the global pointer is read, so it is set even when no call
        // follows.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 0x0000008Cu, (*ctx).GetU32(2));
        (*ctx).SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x00004C00u))));
        bool isNull = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        if (!isNull)
        {
            (*ctx).SetU64(31, 1533408ul);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_002E1BC0(ctx, ram);
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + unchecked((int)(16)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
