/*
 * Implements a group of MIPS routines that work on a CpuContext register file and a guest RAM
 * buffer. Each one enters through RuntimeDispatcher.CheckEntry and leaves through
 * RuntimeDispatcher.OnReturn with the address held in register 31. Arguments arrive in registers 4
 * to 7, results go back in register 2, register 29 is the stack pointer, and register 0 is the
 * MIPS zero register, so adding register 0 acts as a plain copy. Several routines call through a
 * table reached from an object's word at +0x10 or +0x20: each table entry holds a signed 16-bit
 * value that is added to the object pointer to form register 4, and a 32-bit target that is called
 * through RuntimeDispatcher.CallIndirect. sub_00148CC8 and sub_00148CF0 both store 0x4AC7E8 as
 * such a table pointer at +0x10, and sub_00148CF0 then calls sub_00148DF0, which dispatches
 * through that table.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled game code.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x148CC8
    /// </summary>
    public static void sub_00148CC8(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the call at once, before any register or memory is
        // changed; every function here starts with the same check.
        if (RuntimeDispatcher.CheckEntry(0x148CC8, ctx, ram))
            return;

        ctx->SetS32(3, 0x4B0000);
        // Returns the object pointer from register 4 unchanged in register 2.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x4B0000 plus -0x3818 gives 0x4AC7E8, the value stored at +0x10 below; sub_00148CF0
        // builds the same value in the same two steps.
        ctx->SetS32(3, ctx->GetS32(3) + -0x3818);
        // The four words at +0x0 to +0xC are cleared by storing register 0, and the built value
        // goes to +0x10; the stores never overlap, so their order has no effect.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x10U, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x4U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x8U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xCU, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x148CF0
    /// </summary>
    public static void sub_00148CF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x148CF0, ctx, ram))
            return;

        // Opens a 0x30-byte frame with the return address at +0x0, register 17 at +0x10 and
        // register 16 at +0x20, the last two saved as full 128-bit values.
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        ctx->SetS32(2, 0x4B0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + -0x3818);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20U, ctx->GetVec(16));
        // Register 17 keeps the object pointer from register 4 and register 16 keeps the second
        // argument, so both survive the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0U, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x148D18U);
        // The table pointer 0x4AC7E8 is written at +0x10 before sub_00148DF0 runs, so that call
        // reads this table and dispatches through its entry at +0x50/+0x54; register 4 still holds
        // the object at that point.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x10U, ctx->GetU32(2));
        sub_00148DF0(ctx, ram);
        // Only bit 0 of the second argument decides whether sub_003C0480 is called on the object:
        // an argument of 3 calls it, 2 does not.
        ctx->SetU64(16, ctx->GetU64(16) & 0x1UL);
        bool bc = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 16 is restored before the branch; the condition was computed first, so the
        // restore cannot change it, and the branch body restores it again after its own call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
        if (!bc) {
        ctx->SetU64(31, 0x148D2CU);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0U));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x148D40
    /// </summary>
    public static void sub_00148D40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x148D40, ctx, ram))
            return;

        // Uses the same 0x30-byte frame layout as sub_00148CF0; register 16 keeps the object
        // pointer from register 4 for the whole function.
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero second argument skips everything, including the store at +0x0 and both table
        // calls, and the function returns straight away.
        bool bc = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0U, ctx->GetU64(31));
        if (!bc) {
        bool bc_0 = ctx->GetU64(6) == ctx->GetU64(0);
        // Stores the second argument at +0x0; it is read back below as the base of the slot array.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0U, ctx->GetU32(5));
        if (!bc_0) {
        // With a nonzero third argument, calls entry +0x20/+0x24 of the table pointed to by +0x10:
        // the signed 16-bit value at +0x20 is added to the object pointer to form register 4, and
        // the word at +0x24 is the target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10U));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24U));
        uint jt = (ctx->GetU32(2));
        ctx->SetU64(31, 0x148D74U);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jt, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // Turns the call's result r into a slot index. r - 26 is used if it is below 15 as an
        // unsigned 64-bit value, so r = 30 gives 4. For r below 26, r - 26 is negative and
        // compares as huge, so sub_00129E30 is called with r in register 4 and 26 is subtracted
        // from its result. Any r of 41 or more gives 14.
        ctx->SetS32(3, ctx->GetS32(4) + -0x1A);
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 0xFUL) ? 1 : 0));
        bool bc_2 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 17 reloads the word at +0x0, which is the second argument stored above, and
        // stays live across sub_00129E30 because register 17 is callee-saved.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0U));
        if (!bc_2) {
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        } else {
        ctx->SetU64(2, (ulong)((ctx->GetU64(4) < 0x1AUL) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetS32(2, 0xE);
        } else {
        ctx->SetU64(31, 0x148DA4U);
        sub_00129E30(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(2) + -0x1A);
        }
        }
        // The index is cut to its low byte and scaled by 4, and the object pointer is stored at
        // base + index*4 + 8: index 4 writes at base + 0x18, index 14 at base + 0x40.
        ctx->SetU64(2, ctx->GetU64(2) & 0xFFUL);
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8U, ctx->GetU32(16));
        }
        // Whenever the second argument is nonzero, bit 0x400 is set in the word at +0x4, and table
        // entry +0x18/+0x1C is then called with the adjusted object pointer, whether or not the
        // slot store ran.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x10U));
        ctx->SetU64(2, ctx->GetU64(2) | 0x400UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4U, ctx->GetU32(2));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x18U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1CU));
        uint jt_1 = (ctx->GetU32(2));
        ctx->SetU64(31, 0x148DD8U);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jt_1, ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0U));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x148DF0
    /// </summary>
    public static void sub_00148DF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x148DF0, ctx, ram))
            return;

        // Keeps only the return address in a 16-byte frame, because the indirect call overwrites
        // register 31.
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0U, ctx->GetU64(31));
        // Reads the table pointer at +0x10, adds the signed 16-bit value at table+0x50 to the
        // object pointer in register 4, and calls the word at table+0x54; the callee's register 2
        // result passes back to the caller unchanged.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x10U));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x50U));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x54U));
        uint jt = (ctx->GetU32(5));
        ctx->SetU64(31, 0x148E0CU);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        RuntimeDispatcher.CallIndirect(jt, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0U));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x148E18
    /// </summary>
    public static void sub_00148E18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x148E18, ctx, ram))
            return;

        // Opens a 0x40-byte frame that saves registers 16, 17 and 18 as 128-bit values and the
        // return address at +0x0.
        ctx->SetS32(29, ctx->GetS32(29) + -0x40);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetVec(18));
        // Register 17 holds the second argument and register 18 the first, so both survive the two
        // indirect calls.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0U, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30U, ctx->GetVec(16));
        // Register 16 reads the pointer at +0x330 of the second argument and moves to its +0x138
        // entry. The signed 16-bit value there is added to the second argument in register 17, and
        // the word at entry+0x4 becomes the second call's target.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x330U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x10U));
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x138U));
        // The first call goes through the first argument's table from +0x10, entry +0x20/+0x24,
        // with the 16-bit value added to the first argument to form register 4.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20U));
        ctx->SetS32(16, ctx->GetS32(16) + 0x138);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24U));
        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(5));
        uint jt = (ctx->GetU32(2));
        ctx->SetU64(31, 0x148E58U);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jt, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4U));
        // The second call gets the adjusted second argument in register 4 and the first call's
        // result in register 5.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        uint jt_0 = (ctx->GetU32(3));
        ctx->SetU64(31, 0x148E68U);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(jt_0, ctx, ram);
        // The second call's result is stored at +0xC of the first argument and is also left in
        // register 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0xCU, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0U));
        ctx->SetS32(29, ctx->GetS32(29) + 0x40);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x148E90
    /// </summary>
    public static void sub_00148E90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x148E90, ctx, ram))
            return;

        // Follows two pointers: the word at +0x8, then that object's word at +0x17C. If both are
        // nonzero, the result is the word at +0x8 of the second; otherwise register 2 is set to 0.
        // The function makes no calls and uses no stack frame.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8U));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x17CU));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x8U));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x148EB8
    /// </summary>
    public static void sub_00148EB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x148EB8, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0U, ctx->GetU64(31));
        // Loads the object pointer at +0xC of the argument, then that object's table from its
        // +0x20, and calls the table's +0x154 target with the object pointer plus the signed
        // 16-bit value at +0x150; the callee's register 2 result passes through.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xCU));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x20U));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x150U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x154U));
        uint jt = (ctx->GetU32(2));
        ctx->SetU64(31, 0x148ED8U);
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(jt, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0U));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x148EE8
    /// </summary>
    public static void sub_00148EE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x148EE8, ctx, ram))
            return;

        // Raises register 29 by 0x30 and then runs sub_00148EF0, which lowers it by 0x50, so that
        // frame sits 0x20 bytes below the entry stack pointer. sub_00148EF0 adds 0x50 back and
        // performs the return, leaving register 29 at 0x30 above its value on entry.
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        sub_00148EF0(ctx, ram);
    }

    /// <summary>
    /// Function at 0x148EF0
    /// </summary>
    public static void sub_00148EF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x148EF0, ctx, ram))
            return;

        // Opens a 0x50-byte frame that saves registers 16 to 19 and the return address. Register 8
        // keeps the first argument, and registers 18 and 19 keep the third and fourth so they can
        // be passed on later.
        ctx->SetS32(29, ctx->GetS32(29) + -0x50);
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40U, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30U, ctx->GetVec(17));
        // A nonzero second argument selects the path through the +0xC object's table and the +0x10
        // object. Otherwise, a nonzero third argument selects the path through the object at +0x0.
        // With both zero, nothing is called and register 2 returns 0.
        bool bc = (ctx->GetU64(5) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0U, ctx->GetU64(31));
        if (!bc) {
        // Register 5 is the object at +0xC, and its table at +0x20 supplies the first call through
        // entry +0x150/+0x154. Register 16 points at offset +0x48 within the first argument's
        // +0x10 object, and the signed 16-bit value there is added to the first argument to form
        // register 17.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0xCU));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x10U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x20U));
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x48U));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x150U));
        ctx->SetS32(16, ctx->GetS32(16) + 0x48);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x154U));
        ctx->SetS32(17, ctx->GetS32(8) + ctx->GetS32(17));
        uint jt = (ctx->GetU32(2));
        ctx->SetU64(31, 0x148F40U);
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(jt, ctx, ram);
        // The second call targets the word at +0x4C of the +0x10 object. Register 4 is the
        // adjusted first argument, register 5 the first call's result, registers 6 and 7 the saved
        // third and fourth arguments, and register 8 is set to 1; the result returns in register
        // 2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4U));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
        uint jt_0 = (ctx->GetU32(3));
        ctx->SetU64(31, 0x148F5CU);
        ctx->SetS32(8, 1);
        RuntimeDispatcher.CallIndirect(jt_0, ctx, ram);
        }
        else {
        // Register 2 is zeroed before the test, so a zero third argument returns 0.
        bool bc_0 = (ctx->GetU64(18) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bc_0) {
        // Register 6 takes the object at +0xC and register 17 the pointer at +0x0. The first call
        // uses the +0xC object's table entry +0xA0/+0xA4. The +0xF8 entry of the object found at
        // register 17's +0x1FC supplies the 16-bit value added to register 17 and, at +0xFC, the
        // second call's target.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0xCU));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0x0U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x20U));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x1FCU));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xA0U));
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0xF8U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xA4U));
        ctx->SetS32(16, ctx->GetS32(16) + 0xF8);
        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(5));
        uint jt_2 = (ctx->GetU32(2));
        ctx->SetU64(31, 0x148F98U);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jt_2, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4U));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        uint jt_3 = (ctx->GetU32(3));
        ctx->SetU64(31, 0x148FA8U);
        // Only the low byte of the first call's result is passed in register 5.
        ctx->SetU64(5, ctx->GetU64(2) & 0xFFUL);
        RuntimeDispatcher.CallIndirect(jt_3, ctx, ram);
        // The second call's result is dropped, and 0 is returned on this path.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0U));
        ctx->SetS32(29, ctx->GetS32(29) + 0x50);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x148FC8
    /// </summary>
    public static void sub_00148FC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x148FC8, ctx, ram))
            return;

        // Opens a 0x30-byte frame that saves registers 16 and 17; register 16 keeps the object
        // pointer across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10U, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0U, ctx->GetU64(31));
        // With a zero word at +0x8, the function only clears bit 1 of the word at +0x4; otherwise
        // it first examines the +0x8 object's word at +0x17C.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8U));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4U));
        }
        else {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x17CU));
        bool bc_1 = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 17 is the address of the word at +0x4, passed as register 4 to both
        // sub_001249A0 calls.
        ctx->SetS32(17, (int)(ctx->GetS32(16) + 0x4));
        if (!bc_1) {
        // sub_001249A0 is called with 1 and, if that returns nonzero, again with 2. sub_00453EC0
        // is called only when the first result is nonzero and the second is zero, taking the
        // +0x17C value reloaded from the +0x8 object.
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 0x149000U);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001249A0(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x149014U);
        ctx->SetS32(5, 2);
        sub_001249A0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x8U));
        ctx->SetU64(31, 0x149028U);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x17CU));
        sub_00453EC0(ctx, ram);
        }
        }
        }
        // The word at +0x4 is read again after the calls, so any change made through the address
        // passed to sub_001249A0 is kept.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4U));
        }
        // ANDing with -3 clears only bit 1, so a word of 0x7 is written back as 0x5; register 17
        // is restored in the same step.
        ctx->SetS32(3, -3); ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10U));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0U));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4U, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20U));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x149050
    /// </summary>
    public static void sub_00149050(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x149050, ctx, ram))
            return;

        // Runs only when the count in register 7 and the pointer in register 5 are both nonzero;
        // otherwise it returns without writing anything.
        if (!(ctx->GetU64(7) == ctx->GetU64(0)) && !(ctx->GetU64(5) == ctx->GetU64(0))) {
        bool bc = (ctx->GetU64(7) == ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bc) {
        // Writes 127 into consecutive 32-bit words starting at register 5, counting register 3 up
        // from 0 with an unsigned compare against register 7. A count of 3 fills addresses a, a+4
        // and a+8, and register 5 ends one word past the last store.
        ctx->SetS32(4, 127);
        bool c_0;
        do {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x0U, ctx->GetU32(4));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(7)) ? 1 : 0));
        c_0 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 0x4));
        } while (c_0);
        }
        // After the fill, a zero word is stored at the address in register 6.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x0U, ctx->GetU32(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
