/*
 * Runs guest routines against a CPU context and guest RAM, working on a structure whose 32-bit
 * words at offsets 0, 4 and 8 are used here as an array base, an element count and a third field.
 * The short routines only zero those three words and return the structure address in register 2.
 * The longer ones take the structure in register 4 and a flag word in register 5. They may walk
 * the array with one indirect call per element, then hand the array base to other routines, zero
 * the three words, and call sub_003C0480 on the structure when flag bit 0 is set. Each routine
 * lets RuntimeDispatcher.CheckEntry claim its address first, and leaves through
 * RuntimeDispatcher.OnReturn with the address in register 31.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Zeroes the words at offsets 0, 8 and 4 of the structure in register 4 and returns that same
    /// address in register 2; it builds no stack frame and calls nothing.
    /// </summary>
    public static unsafe void sub_004572F8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled entry at this guest address, the body is
        // skipped and no register or memory is touched here.
        if (RuntimeDispatcher.CheckEntry(0x4572F8, ctx, ram)) return;
        (*ctx).SetU64(2, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        // Register 0 is the MIPS zero register, so each of the three stores writes 0; other fields
        // of the structure are left as they were.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4)), (*ctx).GetU32(0));
        // The mask keeps guest addresses within 32 bits, so a base of 0xFFFFFFFC plus 8 wraps to
        // 0x00000004.
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(4) + 8) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(4) + 4) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        // Control returns through the dispatcher using the caller's address in register 31, not by
        // simply falling out of the C# method.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Tears down the structure in register 4. It counts down over the element count, calls
    /// sub_003BD250, then calls sub_003BFF60 with that result and the array base. It then zeroes
    /// the three words and, if bit 0 of the flags in register 5 is set, passes the structure to
    /// sub_003C0480.
    /// </summary>
    public static unsafe void sub_00457310(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x457310, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        (*ctx).SetS32(2, -1);
        // Registers 16 to 18 are saved at full 128-bit width at frame offsets 48, 32 and 16, each
        // before it is overwritten, because they carry the array base, the structure and the flags
        // across the calls and must be returned to the caller intact.
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 32) & 0xFFFFFFFFu), (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 16) & 0xFFFFFFFFu), (*ctx).GetVec(18));
        (*ctx).SetU64(17, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        // Register 16 is saved here, after register 17 has been replaced, because its own new
        // value is loaded only just before the first call.
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 48) & 0xFFFFFFFFu), (*ctx).GetVec(16));
        (*ctx).SetU64(18, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
        // Only the low 64 bits of register 31 are kept at offset 0; the epilogue reloads it with
        // Read64.
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (((*ctx).GetU32(17) + 4) & 0xFFFFFFFFu)));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
        // Register 3 counts down from count minus 1 until it has matched the -1 in register 2.
        // Nothing else changes in the loop, so only register 3's final value remains. With a count
        // of 0, register 3 starts at -1 and the body runs once.
        bool __again;
        do
        {
            __again = (*ctx).GetU64(3) != (*ctx).GetU64(2);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
        } while (__again);
        (*ctx).SetU64(31, 0x457358);
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17))));
        // Register 31 is set to the following guest address before each call so the callee's
        // OnReturn knows where to resume. Register 4 still holds the structure here. Register 16
        // was loaded with the array base just before the call, so the base survives it.
        sub_003BD250(ctx, ram);
        (*ctx).SetU64(4, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        (*ctx).SetU64(31, 0x457364);
        (*ctx).SetU64(5, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        // Register 4 now carries sub_003BD250's result from register 2, and register 5 carries the
        // array base read before the first call.
        sub_003BFF60(ctx, ram);
        (*ctx).SetU64(2, ((*ctx).GetU64(18) & 1));
        // The three words are cleared only after both calls, so neither callee finds them already
        // zeroed.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17)), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(17) + 8) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        // The flag test is taken before the last clearing store, but that store runs on both
        // paths, so all three words are zero before sub_003C0480 can run.
        bool __skip = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(17) + 4) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        // Flags of 3 set bit 0 and trigger the call with the structure in register 4; flags of 2
        // skip it.
        if (!__skip)
        {
            (*ctx).SetU64(31, 0x457380);
            (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 48) & 0xFFFFFFFFu)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 32) & 0xFFFFFFFFu)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 16) & 0xFFFFFFFFu)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // By this point registers 16 to 18 and 31 have been reloaded and register 29 raised by 64,
        // so the stack pointer equals its value at entry.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same clearing as sub_004572F8: the three words at register 4 are zeroed and that address is
    /// returned in register 2.
    /// </summary>
    public static unsafe void sub_00457398(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x457398, ctx, ram)) return;
        (*ctx).SetU64(2, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4)), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(4) + 8) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        // Word 4 is cleared last, after word 8, matching the order used by every clearing sequence
        // here.
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(4) + 4) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Takes the same steps as sub_00457310; only the return addresses written to register 31
    /// before each call differ.
    /// </summary>
    public static unsafe void sub_004573B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4573B0, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        (*ctx).SetS32(2, -1);
        // Saves registers 17, 18 and 16 in the 64-byte frame before they are reused for the
        // structure, the flags and the array base.
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 32) & 0xFFFFFFFFu), (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 16) & 0xFFFFFFFFu), (*ctx).GetVec(18));
        (*ctx).SetU64(17, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 48) & 0xFFFFFFFFu), (*ctx).GetVec(16));
        (*ctx).SetU64(18, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
        // Register 31 is saved because the calls below overwrite it with their own resume
        // addresses.
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (((*ctx).GetU32(17) + 4) & 0xFFFFFFFFu)));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
        // Same count-down as sub_00457310: register 3 runs from count minus 1 down past -1, and
        // nothing else changes.
        bool __again;
        do
        {
            __again = (*ctx).GetU64(3) != (*ctx).GetU64(2);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
        } while (__again);
        (*ctx).SetU64(31, 0x4573F8);
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17))));
        // Register 4 still holds the structure on entry to this call; the array base waits in
        // register 16.
        sub_003BD250(ctx, ram);
        (*ctx).SetU64(4, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
        (*ctx).SetU64(31, 0x457404);
        (*ctx).SetU64(5, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
        // Called with sub_003BD250's result in register 4 and the array base in register 5.
        sub_003BFF60(ctx, ram);
        (*ctx).SetU64(2, ((*ctx).GetU64(18) & 1));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(17)), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(17) + 8) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        // The flag bit was isolated from register 18, which still holds the caller's register 5
        // value saved at entry.
        bool __skip = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(17) + 4) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        // Only flags with bit 0 set pass the zeroed structure to sub_003C0480.
        if (!__skip)
        {
            (*ctx).SetU64(31, 0x457420);
            (*ctx).SetU64(4, ((*ctx).GetU64(17) + (*ctx).GetU64(0)));
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 48) & 0xFFFFFFFFu)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 32) & 0xFFFFFFFFu)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 16) & 0xFFFFFFFFu)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // Returns after the saved registers are reloaded and the 64-byte frame is released.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Zeroes words 0, 8 and 4 of the structure in register 4 and returns its address in register
    /// 2.
    /// </summary>
    public static unsafe void sub_00457440(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x457440, ctx, ram)) return;
        (*ctx).SetU64(2, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4)), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(4) + 8) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(4) + 4) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Visits each element of the structure's array in 36-byte steps, making one indirect call per
    /// element through a table reached from the element's first word. It then passes the array base
    /// to sub_00412CE0, zeroes the three words, and calls sub_003C0480 when flag bit 0 is set.
    /// </summary>
    public static unsafe void sub_00457458(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x457458, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
        (*ctx).SetS32(2, -1);
        // Registers 16 to 20 are saved in the 96-byte frame because they hold the array cursor,
        // the countdown, the structure, the stop value and the flags across every indirect call.
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 48) & 0xFFFFFFFFu), (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 16) & 0xFFFFFFFFu), (*ctx).GetVec(20));
        (*ctx).SetU64(18, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 80) & 0xFFFFFFFFu), (*ctx).GetVec(16));
        (*ctx).SetU64(20, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 32) & 0xFFFFFFFFu), (*ctx).GetVec(19));
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU64(31));
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 64) & 0xFFFFFFFFu), (*ctx).GetVec(17));
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (((*ctx).GetU32(18) + 4) & 0xFFFFFFFFu)));
        (*ctx).SetS32(17, (*ctx).GetS32(17) + -1);
        // Register 17 starts at count minus 1; a count of 0 gives -1, which equals register 2, so
        // the walk is skipped and no element is read.
        bool __empty = (*ctx).GetU64(17) == (*ctx).GetU64(2);
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(18))));
        if (!__empty)
        {
            (*ctx).SetS32(19, -1);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16))));
            // One pass per element: with a count of 3, register 17 steps 2, 1, 0, -1, giving three
            // calls before it meets the -1 in register 19.
            while (true)
            {
                (*ctx).SetU64(6, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                (*ctx).SetS32(5, 2);
                (*ctx).SetS32(16, (*ctx).GetS32(16) + 36);
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (((*ctx).GetU32(3) + 48) & 0xFFFFFFFFu)));
                (*ctx).SetS32(17, (*ctx).GetS32(17) + -1);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (((*ctx).GetU32(3) + 52) & 0xFFFFFFFFu)));
                {
                    // The target is captured before register 4 changes. The callee gets the
                    // adjusted element address in register 4, the value 2 in register 5 and the
                    // unadjusted address in register 6.
                    uint __target = (*ctx).GetU32(2);
                    (*ctx).SetU64(31, 0x4574B8);
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                }
                // The stop test follows the call, so register 19 must keep its -1 across the
                // callee; the next element's table pointer is read only when another pass follows.
                if ((*ctx).GetU64(17) == (*ctx).GetU64(19)) break;
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16))));
            }
        }
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(18))));
        (*ctx).SetS32(4, 5767168);
        (*ctx).SetU64(31, 0x4574D0);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 21856);
        // Register 4 is built in two steps as 5767168 + 21856 = 5789024, and register 5 holds word
        // 0 of the structure, read again after the walk.
        sub_00412CE0(ctx, ram);
        (*ctx).SetU64(2, ((*ctx).GetU64(20) & 1));
        // The three words are zeroed after sub_00412CE0 returns, so it still receives the array
        // base read from word 0.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(18)), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(18) + 8) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        bool __skip = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(18) + 4) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        // Bit 0 of the flags saved in register 20 decides whether sub_003C0480 receives the
        // structure.
        if (!__skip)
        {
            (*ctx).SetU64(31, 0x4574EC);
            (*ctx).SetU64(4, ((*ctx).GetU64(18) + (*ctx).GetU64(0)));
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 80) & 0xFFFFFFFFu)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 64) & 0xFFFFFFFFu)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 48) & 0xFFFFFFFFu)));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 32) & 0xFFFFFFFFu)));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 16) & 0xFFFFFFFFu)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
        // All five saved registers and register 31 are reloaded and the 96-byte frame released
        // before returning.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Zeroes the three words at register 4 and returns that address in register 2.
    /// </summary>
    public static unsafe void sub_00457510(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x457510, ctx, ram)) return;
        (*ctx).SetU64(2, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4)), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(4) + 8) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(4) + 4) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same walk as sub_00457458, but elements are 8 bytes apart.
    /// </summary>
    public static unsafe void sub_00457528(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x457528, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
        (*ctx).SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 48) & 0xFFFFFFFFu), (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 16) & 0xFFFFFFFFu), (*ctx).GetVec(20));
        (*ctx).SetU64(18, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 80) & 0xFFFFFFFFu), (*ctx).GetVec(16));
        (*ctx).SetU64(20, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 32) & 0xFFFFFFFFu), (*ctx).GetVec(19));
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU64(31));
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 64) & 0xFFFFFFFFu), (*ctx).GetVec(17));
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (((*ctx).GetU32(18) + 4) & 0xFFFFFFFFu)));
        (*ctx).SetS32(17, (*ctx).GetS32(17) + -1);
        bool __empty = (*ctx).GetU64(17) == (*ctx).GetU64(2);
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(18))));
        if (!__empty)
        {
            (*ctx).SetS32(19, -1);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16))));
            while (true)
            {
                (*ctx).SetU64(6, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                (*ctx).SetS32(5, 2);
                (*ctx).SetS32(16, (*ctx).GetS32(16) + 8);
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (((*ctx).GetU32(3) + 48) & 0xFFFFFFFFu)));
                (*ctx).SetS32(17, (*ctx).GetS32(17) + -1);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (((*ctx).GetU32(3) + 52) & 0xFFFFFFFFu)));
                {
                    // As in the 36-byte walk, the target comes from table offset 52 and register 4
                    // is the element address plus the signed halfword at offset 48.
                    uint __target = (*ctx).GetU32(2);
                    (*ctx).SetU64(31, 0x457588);
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                }
                // Ends when the countdown in register 17 reaches the -1 held in register 19.
                if ((*ctx).GetU64(17) == (*ctx).GetU64(19)) break;
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16))));
            }
        }
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(18))));
        (*ctx).SetS32(4, 5767168);
        (*ctx).SetU64(31, 0x4575A0);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 21856);
        // Receives 5789024 in register 4 and the array base from word 0 in register 5.
        sub_00412CE0(ctx, ram);
        (*ctx).SetU64(2, ((*ctx).GetU64(20) & 1));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(18)), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(18) + 8) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        bool __skip = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(18) + 4) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        // Only a set bit 0 in the saved flags leads to sub_003C0480.
        if (!__skip)
        {
            (*ctx).SetU64(31, 0x4575BC);
            (*ctx).SetU64(4, ((*ctx).GetU64(18) + (*ctx).GetU64(0)));
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 80) & 0xFFFFFFFFu)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 64) & 0xFFFFFFFFu)));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 48) & 0xFFFFFFFFu)));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 32) & 0xFFFFFFFFu)));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 16) & 0xFFFFFFFFu)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
        // Returns with registers 16 to 20 and 31 restored and register 29 back at its entry value.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Zeroes the three words at register 4 and returns that address in register 2.
    /// </summary>
    public static unsafe void sub_004575E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4575E0, ctx, ram)) return;
        (*ctx).SetU64(2, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4)), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(4) + 8) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(4) + 4) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Has no element walk. After the count-down, it passes the array base and 5789024 to
    /// sub_00412CE0, zeroes the three words, and calls sub_003C0480 when flag bit 0 is set. A
    /// 48-byte frame saves only registers 16, 17 and 31.
    /// </summary>
    public static unsafe void sub_004575F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4575F8, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, -1);
        // Register 16 will hold the structure and register 17 the flags across the calls, so both
        // are saved before being replaced.
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 32) & 0xFFFFFFFFu), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 16) & 0xFFFFFFFFu), (*ctx).GetVec(17));
        (*ctx).SetU64(16, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetU64(17, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (((*ctx).GetU32(16) + 4) & 0xFFFFFFFFu)));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
        // Register 3 counts down from count minus 1 past -1; only its final value is left behind.
        bool __again;
        do
        {
            __again = (*ctx).GetU64(3) != (*ctx).GetU64(2);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
        } while (__again);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16))));
        (*ctx).SetS32(4, 5767168);
        (*ctx).SetU64(31, 0x457644);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 21856);
        // Called with 5789024 in register 4 and word 0 of the structure in register 5.
        sub_00412CE0(ctx, ram);
        (*ctx).SetU64(2, ((*ctx).GetU64(17) & 1));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16)), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(16) + 8) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        // The last clearing store runs whatever the flag, so the structure is fully zeroed before
        // sub_003C0480.
        bool __skip = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(16) + 4) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        if (!__skip)
        {
            (*ctx).SetU64(31, 0x457660);
            (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 32) & 0xFFFFFFFFu)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 16) & 0xFFFFFFFFu)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // Returns after reloading registers 16, 17 and 31 and releasing the 48 bytes.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Zeroes the three words at register 4 and returns that address in register 2.
    /// </summary>
    public static unsafe void sub_00457680(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x457680, ctx, ram)) return;
        (*ctx).SetU64(2, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4)), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(4) + 8) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(4) + 4) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same steps as sub_004575F8, with its own resume addresses in register 31.
    /// </summary>
    public static unsafe void sub_00457698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x457698, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 32) & 0xFFFFFFFFu), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (((*ctx).GetU32(29) + 16) & 0xFFFFFFFFu), (*ctx).GetVec(17));
        (*ctx).SetU64(16, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29)), (*ctx).GetU64(31));
        (*ctx).SetU64(17, ((*ctx).GetU64(5) + (*ctx).GetU64(0)));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (((*ctx).GetU32(16) + 4) & 0xFFFFFFFFu)));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
        bool __again;
        do
        {
            __again = (*ctx).GetU64(3) != (*ctx).GetU64(2);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + -1);
        } while (__again);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16))));
        (*ctx).SetS32(4, 5767168);
        (*ctx).SetU64(31, 0x4576E4);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 21856);
        // Called with 5789024 in register 4 and the array base in register 5.
        sub_00412CE0(ctx, ram);
        (*ctx).SetU64(2, ((*ctx).GetU64(17) & 1));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16)), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(16) + 8) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        bool __skip = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(16) + 4) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        // Bit 0 of the flags held in register 17 gates the call to sub_003C0480.
        if (!__skip)
        {
            (*ctx).SetU64(31, 0x457700);
            (*ctx).SetU64(4, ((*ctx).GetU64(16) + (*ctx).GetU64(0)));
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 32) & 0xFFFFFFFFu)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (((*ctx).GetU32(29) + 16) & 0xFFFFFFFFu)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // Returns with the frame released and the saved registers restored.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Zeroes words 0, 8 and 4 at register 4 and returns that address in register 2.
    /// </summary>
    public static unsafe void sub_00457718(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x457718, ctx, ram)) return;
        (*ctx).SetU64(2, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(4)), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(4) + 8) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (((*ctx).GetU32(4) + 4) & 0xFFFFFFFFu), (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
