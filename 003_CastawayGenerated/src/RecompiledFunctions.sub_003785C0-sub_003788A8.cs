/*
 * Maintains a stack-like record in emulated memory: its word at offset 0 is an entry count and its
 * word at offset 8 is the base of an array of 4-byte object addresses. Push paths store an object
 * at index count and add one. The pop paths in sub_003785C0 and sub_003786C0 take index count-1
 * and subtract one after dispatching into that object. Dispatch goes through a table whose address
 * sits at offset 8 of the object. sub_003785C0 and sub_003786C0, and their two-argument forms
 * sub_00378658 and sub_00378758, end by checking a global record and may call sub_003B35D8. In all
 * methods, registers 4 and 5 carry arguments, 29 is the stack pointer and 31 the return address.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Runs sub_0036EE30 on the record in register 4, pops its top object when the count is
    /// positive, then may call sub_003B35D8 once the stack is empty.
    /// </summary>
    public static unsafe void sub_003785C0(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the method returns before any frame is built, so no
        // register or memory is changed here.
        if (RuntimeDispatcher.CheckEntry(0x003785C0u, ctx, ram))
            return;
        // Reserves a 32-byte frame: register 16 goes at offset 16 and register 31 at offset 0, and
        // both are read back from those slots before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // Register 31 is set to a fixed address just before each call, as each method here does;
        // the callee saves it and passes it to its own OnReturn.
        ctx->SetU64(31, 0x003785D4ul);
        // Register 0 is used throughout as zero, so this copies the record address into register
        // 16 and keeps it for use after the call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0036EE30(ctx, ram);
        // The count is read only after sub_0036EE30 returns, so any change that call makes to it
        // is seen here.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
        // The signed test uses the count before it is scaled: zero or a negative count skips the
        // pop.
        bool branch_0 = ctx->GetS64(2) <= (long)0;
        // Scales the count to a byte offset into the 4-byte array; a count of 3 gives 12.
        ctx->SetS32(2, (int)(((ctx->GetU32(2)) << 2)));
        if (!branch_0) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, 5111808);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(5, ctx->GetS32(5) + -6264);
            // Adding 4294967292 wraps to subtracting 4, so the load reads the last filled slot:
            // with count 3 and base B this is B+12-4 = B+8, index 2.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292)));
            ctx->SetS32(6, ctx->GetS32(6) + -6424);
            ctx->SetS32(7, 160);
            // Reads the object's table address, then the table's signed 16-bit value at offset 16
            // and its function address at offset 20.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
            ctx->SetS32(4, (int)(((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16)))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20)));
            uint jalr_target_0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00378614ul);
            // The callee receives the object address plus that signed value in register 4, with
            // registers 5 to 7 preset above.
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jalr_target_0, ctx, ram);
            // Reloads the count rather than reusing the earlier value, so the decrement applies to
            // whatever count the indirect call left; the popped slot itself is not cleared.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(2));
        }
        // Adding 4294958964 wraps to subtracting 8332 from the constant, giving a global word that
        // holds the address of another record.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294958964)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
        // sub_003B35D8 can run only when the word at offset 4 of that global record is nonzero.
        if (ctx->GetU64(3) != (ulong)0) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
            // Rechecks the count in memory; only a count of exactly zero leads to the call.
            bool branch_1 = (ctx->GetU64(2) != (ulong)0);
            // Register 16 is restored before the possible call and read again from the same slot
            // afterwards, so the caller gets its saved value whatever the callee leaves there.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            if (!branch_1) {
                ctx->SetU64(31, 0x00378648ul);
                // Register 4 still holds the pointer loaded from the global word and is passed on
                // unchanged.
                sub_003B35D8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            }
        } else {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }
        // Unwinds in reverse: register 31 comes back from offset 0, the frame is released, and
        // OnReturn receives that address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes the record in register 4 and a second value in register 5, calls sub_0036EE30 and then
    /// sub_0036D230 with both, and ends with the same global check as sub_003785C0.
    /// </summary>
    public static unsafe void sub_00378658(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00378658u, ctx, ram))
            return;
        // A 48-byte frame holds register 16 at offset 32, register 17 at offset 16 and register 31
        // at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // Registers 16 and 17 keep the two arguments across sub_0036EE30, which still sees the
        // originals in registers 4 and 5.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x00378674ul);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0036EE30(ctx, ram);
        // Rebuilds the arguments in the same order, record in register 4 and second value in
        // register 5, for sub_0036D230.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00378680ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0036D230(ctx, ram);
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294958964)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
        // Register 16 is restored ahead of the branch on every path; register 17 is restored
        // inside each branch after its last use as the record address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        if (ctx->GetU64(3) != (ulong)0) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
            bool branch_2 = (ctx->GetU64(2) != (ulong)0);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            if (!branch_2) {
                ctx->SetU64(31, 0x003786A8ul);
                sub_003B35D8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            }
        } else {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same flow as sub_003785C0, except that sub_00374528 runs on the record before the pop.
    /// </summary>
    public static unsafe void sub_003786C0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003786C0u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x003786D4ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00374528(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
        bool branch_3 = ctx->GetS64(2) <= (long)0;
        ctx->SetS32(2, (int)(((ctx->GetU32(2)) << 2)));
        if (!branch_3) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, 5111808);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(5, ctx->GetS32(5) + -6264);
            // Again index count-1: the added constant wraps to minus 4.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294967292)));
            ctx->SetS32(6, ctx->GetS32(6) + -6424);
            ctx->SetS32(7, 160);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
            ctx->SetS32(4, (int)(((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16)))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20)));
            uint jalr_target_1 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00378714ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jalr_target_1, ctx, ram);
            // The decrement follows the call and is written back to offset 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(2));
        }
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294958964)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
        if (ctx->GetU64(3) != (ulong)0) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
            bool branch_4 = (ctx->GetU64(2) != (ulong)0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            // sub_003B35D8 runs only when the global flag word is nonzero and the count is zero.
            if (!branch_4) {
                ctx->SetU64(31, 0x00378748ul);
                sub_003B35D8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            }
        } else {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same flow as sub_00378658, except that sub_00374528 is the first call; sub_0036D230 still
    /// follows with both arguments.
    /// </summary>
    public static unsafe void sub_00378758(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00378758u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x00378774ul);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00374528(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00378780ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0036D230(ctx, ram);
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294958964)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        if (ctx->GetU64(3) != (ulong)0) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
            bool branch_5 = (ctx->GetU64(2) != (ulong)0);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            // Both saved registers are reloaded after sub_003B35D8, so the caller gets the values
            // stored at offsets 32 and 16.
            if (!branch_5) {
                ctx->SetU64(31, 0x003787A8ul);
                sub_003B35D8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            }
        } else {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_00367848 to obtain an object, pushes it onto the record in register 4 and
    /// dispatches through the object's table.
    /// </summary>
    public static unsafe void sub_003787C0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003787C0u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 7 is built from a constant plus -21480 and then 656, steps interleaved with
        // other loads; the sum reaches sub_00367848 as an argument.
        ctx->SetS32(7, 5439488);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetS32(7, ctx->GetS32(7) + -21480);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(7) + 656);
        // Offset 8 of the record in register 5 is read first, because the next load overwrites
        // register 5 with its offset-4 word.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
        ctx->SetS32(8, 1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
        ctx->SetS32(9, 1);
        ctx->SetU64(31, 0x003787F4ul);
        // Registers 8 and 9 hold 1 and register 10 holds 0 as further arguments for sub_00367848.
        ctx->SetU64(10, (ulong)0 + (ulong)0);
        sub_00367848(ctx, ram);
        // Push: the address returned in register 2 is stored at base + count*4, so with count 2 it
        // lands at base+8 and the count becomes 3.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(3, (int)(((ctx->GetU32(4)) << 2)));
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), ctx->GetU32(2));
        ctx->SetS32(6, ctx->GetS32(6) + -6424);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(4));
        // Push paths set register 7 to 138 and use table offsets 8 and 12, where the pop paths use
        // 160 and offsets 16 and 20.
        ctx->SetS32(7, 138);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
        ctx->SetS32(4, (int)(((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8)))));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
        uint jalr_target_2 = ctx->GetU32(8);
        ctx->SetU64(31, 0x00378838ul);
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jalr_target_2, ctx, ram);
        // Only registers 16 and 31 are restored before returning.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Pushes the object whose address is held in a global word onto the record in register 4, then
    /// dispatches through its table; no saved register is used, so the 16-byte frame holds only
    /// register 31.
    /// </summary>
    public static unsafe void sub_00378848(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00378848u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(9, 4849664);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(5, 5111808);
        // Adding 4294964684 wraps to subtracting 2612 from the constant; the word loaded there is
        // the object pushed below.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 4294964684)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
        ctx->SetS32(6, ctx->GetS32(6) + -6424);
        // Same push arithmetic as sub_003787C0: slot base + count*4 receives the object and the
        // count at offset 0 rises by one.
        ctx->SetS32(2, (int)(((ctx->GetU32(3)) << 2)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0), ctx->GetU32(8));
        ctx->SetS32(7, 138);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
        ctx->SetS32(4, (int)(((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
        uint jalr_target_3 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0037889Cul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jalr_target_3, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Gets a 16-byte object, from a global linked list when it is non-empty or from a new
    /// allocation otherwise, pushes it onto the record in register 4, dispatches through its table,
    /// then calls sub_0036D230 with both original arguments.
    /// </summary>
    public static unsafe void sub_003788A8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003788A8u, ctx, ram))
            return;
        // The 64-byte frame saves register 17 at offset 32, 18 at offset 16, 16 at offset 48 and
        // 31 at offset 0; only the allocation path overwrites register 16.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(8, 4849664);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Adding 4294964772 wraps to subtracting 2524; the word there heads a list linked through
        // offset 12 of each node, and zero means empty.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 4294964772)));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        bool branch_6 = (ctx->GetU64(6) != (ulong)0);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        if (branch_6) {
            // Unlinks the head: its offset-12 word becomes the new head, and its word at offset 0
            // gets the bit of value 4 set.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 12)));
            // Adding 4294958964 wraps to minus 8332, the same global record the pop methods check;
            // its word at offset 0 is compared with its count at offset 4.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294958964)));
            ctx->SetU64(7, ctx->GetU64(2) | (ulong)4);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8) + 4294964772), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 0), ctx->GetU32(7));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
            // Signed compare: the node is appended only while the count is below the offset-0
            // word, so a count of 5 against a limit of 5 takes the else path.
            ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
            if (ctx->GetU64(2) != (ulong)0) {
                // Appends the node at base + count*4, with the base from offset 8, and stores
                // count+1 back at offset 4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
                ctx->SetS32(3, (int)(((ctx->GetU32(4)) << 2)));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), ctx->GetU32(4));
            } else {
                // -5 has every bit set except the one of value 4, so the AND clears that bit
                // again; it stays set only for a node that was appended.
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 0), ctx->GetU32(2));
            }
            // The reused node becomes the object to push, and its link at offset 12 is cleared
            // with zero.
            ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 12), ctx->GetU32(0));
        } else {
            // Adding 4294940952 wraps to subtracting 26344; the word there goes to sub_003AD6B8
            // with 16 in register 5, and register 2 returns the new object.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 0x00378940ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940952)));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 7);
            ctx->SetU64(31, 0x00378950ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACB48(ctx, ram);
            // The new object gets zero at offset 12 and a table address built from constants at
            // offset 8, which the dispatch below reads.
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -27280);
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
        }
        // Either object, now in register 8, is pushed onto the first argument's record as in
        // sub_003787C0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(2, (int)(((ctx->GetU32(3)) << 2)));
        ctx->SetS32(6, ctx->GetS32(6) + -6424);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0), ctx->GetU32(8));
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0), ctx->GetU32(3));
        ctx->SetS32(7, 138);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 8)));
        ctx->SetS32(4, (int)(((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
        uint jalr_target_4 = ctx->GetU32(3);
        ctx->SetU64(31, 0x003789A8ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jalr_target_4, ctx, ram);
        // Registers 17 and 18 still hold the two original arguments, passed to sub_0036D230 after
        // the push.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003789B4ul);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0036D230(ctx, ram);
        // Restores all three saved vector registers and register 31, releases the 64-byte frame
        // and returns through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
