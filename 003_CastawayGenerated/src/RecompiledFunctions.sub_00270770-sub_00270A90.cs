/*
 * Implements a run of small guest routines, each working on a CpuContext of numbered registers and
 * on guest RAM through Ps2Memory. Every routine first lets RuntimeDispatcher.CheckEntry claim its
 * entry address. It takes arguments in registers 4 to 6, leaves its result in register 2, and
 * gives control back through OnReturn with the address held in register 31. Routines that call
 * others save register 31, and any of registers 16 to 18 they reuse, in a frame carved from
 * register 29, and restore them before returning. Several routines share object fields (offsets 12
 * and 28, and offset 112 of the object linked at offset 8) and globals addressed from the 5308416
 * base, so they affect each other through memory rather than by calling each other.
 */
#nullable disable
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Does nothing beyond the entry check and returns to the caller, leaving register 2 as the
    /// caller set it.
    /// </summary>
    public static void sub_00270770(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine exits at once, before any register or memory is
        // touched; the same guard opens every routine here.
        if (RuntimeDispatcher.CheckEntry(0x270770, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00270778(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270778, ctx, ram)) return;
        // Reserves a 32-byte frame: register 31 is saved at offset 0 and the 128-bit register 16
        // at offset 16, so both survive the call below.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Keeps the argument object in register 16 because register 4 is overwritten before the
        // call to sub_0026EE10.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        // The word at offset 112 of the object linked from offset 8 selects the case: 0, 2, or any
        // other value, which touches no memory and returns 2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 112));
        bool isNull = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 2);
        if (isNull)
        {
            // Zero case: passes the linked object and the value 3 to sub_0026EE10, then records 1
            // at offset 28 of the argument object; sub_00270A90 clears offset 112 and so steers a
            // later call into this branch.
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            // Register 31 is loaded with a return point inside this routine before each call, so
            // the callee's OnReturn resumes here.
            ctx->SetU64(31, 2557860);
            ctx->SetS32(5, 3);
            sub_0026EE10(ctx, ram);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(2));
        }
        else if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            // Case 2 reads the offset-28 flag that the zero case sets and that sub_00270828 and
            // sub_00270A30 clear.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            ctx->SetS32(2, 1);
            bool isOne = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetS32(2, ctx->GetS32(4) + -2);
            if (isOne)
            {
                // Flag equal to 1: copies 1 to offset 104 and 2 to offset 108 of the linked
                // object.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 104, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 108, ctx->GetU32(3));
            }
            else
            {
                // The unsigned test of flag minus 2 against 2 is true only for flags 2 and 3; for
                // example, flag 0 gives a huge unsigned difference and clears nothing, while flag
                // 3 gives 1 and resets offset 112 to 0.
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 2 ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 112, ctx->GetU32(0));
                }
            }
        }
        // Restores registers 16 and 31 from the frame, in reverse of the prologue, and releases
        // the 32 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002707F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2707F0, ctx, ram)) return;
        // Clears offset 16 of the object, then runs straight on into sub_002707F8 without
        // returning, so that routine's OnReturn ends both.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0));
        sub_002707F8(ctx, ram);
    }

    public static void sub_002707F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2707F8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Builds an address as 4980736 - 2264 and stores it at offset 24 of the object in register
        // 4 whatever the flag is.
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        // Only bit 0 of register 5 decides the call; for example, 3 and 1 both call sub_003C0480
        // but 2 does not. Register 4 still holds the object, and register 5 is 1 for that call.
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        bool isClear = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(2));
        if (!isClear)
        {
            ctx->SetU64(31, 2557980);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00270828(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270828, ctx, ram)) return;
        // Clears the offset-28 flag that sub_00270778 sets and tests.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00270830(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270830, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00270838(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270838, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        // Register 16 holds the object across the first call so it can be passed again to
        // sub_00264408.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2558032);
        // The sub-object at offset 60 goes to sub_0026F148 before the whole object goes to
        // sub_00264408.
        ctx->SetS32(4, ctx->GetS32(16) + 60);
        sub_0026F148(ctx, ram);
        ctx->SetU64(31, 2558040);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00264408(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00270868(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270868, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Zeroes register 5, so sub_0026EE78 gets 0 as its second argument.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2558080);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0026EE78(ctx, ram);
        // The result of sub_0026EE78 arrives in register 2. If it is nonzero it is stored at
        // offset 64 (60 + 4) and offset 76 (60 + 16) is cleared. If it is zero the object is left
        // unchanged. Either way register 2 ends holding the object address plus 60.
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        bool isNull = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(16) + 60);
        if (!isNull)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002708A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2708A8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Thin wrapper: the arguments in registers 4 onward pass unchanged to sub_00264268, and
        // only register 31 is preserved around the call.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2558136);
        sub_00264268(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002708C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2708C8, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The global word at 5308416 + 19496 gates the routine; when it is zero nothing is called.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19496));
        bool isDisabled = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!isDisabled)
        {
            // With the gate set, sub_0026F1C8 runs on the sub-object at offset 60 only when offset
            // 116 of the object is nonzero. Register 31 is reloaded on every path, so the return
            // address is restored whichever branch runs.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 116));
            bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!isNull)
            {
                ctx->SetU64(31, 2558192);
                ctx->SetS32(4, ctx->GetS32(4) + 60);
                sub_0026F1C8(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        else
        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00270900(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270900, ctx, ram)) return;
        ctx->SetS32(6, 5308416);
        // Three adjacent words at 5308416 - 22788, -22784 and -22780 are state shared with
        // sub_00270940. The middle word is checked here; if it is already nonzero the routine
        // returns 0 and changes nothing.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) - 22784));
        bool isSet = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isSet)
        {
            ctx->SetS32(2, ctx->GetS32(4) + -1);
            // Register 4 minus 1, compared unsigned with 2, accepts only 1 and 2. For example, 0
            // gives an all-ones value and 3 gives 2, and both are rejected with result 0.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 2 ? 1 : 0));
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!outOfRange)
            {
                ctx->SetS32(3, 5308416);
                // Accepted: stores the argument in the middle word, clears the words on either
                // side, and returns the argument in register 2.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) - 22784, ctx->GetU32(4));
                ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 22788, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) - 22780, ctx->GetU32(0));
            }
        }
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00270940(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270940, ctx, ram)) return;
        ctx->SetS32(3, 5308416);
        // Returns the word at 5308416 - 22788 only when the word at -22780 equals register 4, and
        // 0 otherwise. Right after sub_00270900 succeeds both side words are 0, so an argument of
        // 0 matches and yields 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 22780));
        bool isMatch = ctx->GetU64(2) == ctx->GetU64(4);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (isMatch)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22788));
        }
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00270960(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270960, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        // Same body as sub_002707F8: stores 4980736 - 2264 at offset 24, and calls sub_003C0480
        // only when bit 0 of register 5 is set.
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        bool isClear = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(2));
        if (!isClear)
        {
            ctx->SetU64(31, 2558340);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00270990(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270990, ctx, ram)) return;
        // Clears offset 16 and runs straight on into sub_00270998, whose OnReturn ends both.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0));
        sub_00270998(ctx, ram);
    }

    public static void sub_00270998(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270998, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2558376);
        // Passes the arguments unchanged to sub_0026B728, saving only register 31 around the call;
        // sub_002709C0, sub_002709E8 and sub_00270A10 do the same from their own return points.
        sub_0026B728(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002709B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2709B8, ctx, ram)) return;
        // Raises register 29 by 32 before entering sub_002709C0, which then lowers it by 16, so
        // that frame lies 16 bytes above this routine's incoming stack value.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_002709C0(ctx, ram);
    }

    public static void sub_002709C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2709C0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2558416);
        sub_0026B728(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002709E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2709E0, ctx, ram)) return;
        // Same adjustment as sub_002709B8: +32 here and -16 in sub_002709E8.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_002709E8(ctx, ram);
    }

    public static void sub_002709E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2709E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2558456);
        sub_0026B728(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00270A08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270A08, ctx, ram)) return;
        // Same adjustment again: +32 here and -16 in sub_00270A10.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_00270A10(ctx, ram);
    }

    public static void sub_00270A10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270A10, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2558496);
        sub_0026B728(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00270A30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270A30, ctx, ram)) return;
        // A 48-byte frame saves register 16 at offset 32, register 17 at offset 16 and register 31
        // at offset 0, because registers 16 and 17 carry values across two calls.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 3);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(16, 5308416);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Writes 3 to the global at 5308416 + 19376 before the first call; register 16 then keeps
        // that global's address for the second call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 19376, ctx->GetU32(2));
        ctx->SetS32(4, 4980736);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(16, ctx->GetS32(16) + 19376);
        ctx->SetU64(31, 2558564);
        // First call: sub_0027BD98 with 4980736 - 6032 in register 4 and 0 in register 5.
        ctx->SetS32(4, ctx->GetS32(4) + -6032);
        sub_0027BD98(ctx, ram);
        // After the call, clears offsets 12 and 28 of the argument object kept in register 17. It
        // then calls sub_00328A40 with the global's address, 0 and 3, zeroing register 5 again
        // because the first callee may have changed it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2558588);
        ctx->SetS32(6, 3);
        sub_00328A40(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00270A90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270A90, ctx, ram)) return;
        // A 64-byte frame saves registers 16, 17, 18 and 31. Register 17 keeps the argument object
        // and register 18 the address 5308416 + 19760 across four calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(5, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetS32(5, ctx->GetS32(5) + -8056);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetS32(18, 5308416);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(18, ctx->GetS32(18) + 19760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2558656);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_0034B3F0 is called twice on the same address: first with 4980736 - 8056, then with
        // 4980736 - 8024. Between them, sub_00353140 is given the global at 5308416 - 22876.
        sub_0034B3F0(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(31, 2558668);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22876));
        sub_00353140(ctx, ram);
        ctx->SetS32(5, 4980736);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 2558684);
        ctx->SetS32(5, ctx->GetS32(5) + -8024);
        sub_0034B3F0(ctx, ram);
        // Resets the object: clears offsets 12, 124, 128 and 132, and sets offset 120 to 1. It
        // also clears offset 112 of the object linked at offset 8, which sends the next
        // sub_00270778 call down its zero path.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(16, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 128, ctx->GetU32(0));
        ctx->SetS32(16, ctx->GetS32(16) + 19376);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132, ctx->GetU32(0));
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 112, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));
        ctx->SetS32(6, 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 124, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2558740);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 120, ctx->GetU32(3));
        // As in sub_00270A30, calls sub_00328A40 on the global at 5308416 + 19376 with 0, but with
        // 8 in register 6 instead of 3.
        sub_00328A40(ctx, ram);
        // Then passes the same global, together with the word at offset 1136 from the register-18
        // address, to sub_00326778.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1136));
        ctx->SetU64(31, 2558752);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00326778(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
