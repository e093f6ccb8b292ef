/*
 * Two routines that work on a three-word record in emulated memory describing an array of 8-byte
 * elements. sub_0044DF80 inserts one element, read through a pointer, before a given position. If
 * there is spare room it shifts the tail up one slot in place; if not, it gets a buffer from
 * sub_003C0748, copies head, new element and tail into it, passes the old buffer to sub_003C0540
 * and stores the new pointers. sub_0044E168 sets the element count of a record whose second and
 * third words are counts, reallocating through sub_00412C50 and sub_00412CE0 when the wanted
 * capacity differs and zeroing entries added by growth. Each saves callee-saved registers in a
 * stack frame, keeps its arguments in them across calls and restores them before returning through
 * RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 points to the record (begin at +0, end at +4, capacity end at +8), register 5 is
    /// the insert position and register 6 points to the value; these are moved into registers 17,
    /// 16 and 18 so they survive the calls below.
    /// </summary>
    public static unsafe void sub_0044DF80(CpuContext* ctx, byte* ram) {
        // A true result from the dispatcher ends the call before any register or memory is
        // touched.
        if (RuntimeDispatcher.CheckEntry(0x0044DF80, ctx, ram)) return;
        // The 96-byte frame holds five 128-bit register saves at offsets 16 to 80 and the return
        // address at 0; the epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        // Spare room exists only when the end word differs from the capacity word; equal values
        // take the reallocating branch.
        bool full = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if (!full) {
        // The value may lie inside the array. If it is at or after the position and before the
        // end, the shift moves it up one slot, so the source is read from 8 bytes higher: position
        // 0x1000, end 0x1018 and value at 0x1008 give a source of 0x1010.
        ctx->SetU64(2, (ulong)((ctx->GetU64(18) < ctx->GetU64(16)) ? 1 : 0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetU64(2, (ulong)((ctx->GetU64(18) < ctx->GetU64(3)) ? 1 : 0));
        ctx->SetS32(4, ctx->GetS32(18) + 8);
        if (ctx->GetU64(2) == 0) {
        ctx->SetU64(4, ctx->GetU64(18));
        }
        }
        // Adding 4294967295 and 4294967288 wraps in 32-bit unsigned arithmetic to subtracting 1
        // and 8, so this pair reads the possibly unaligned last element at end minus 8 and stores
        // it at the end.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0);
        // Elements move up one slot from the back so none is overwritten before it is read,
        // stopping once the element at the position is copied; if the position is the last old
        // element, it was already moved and the loop is skipped.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -8);
        if (ctx->GetU64(2) != ctx->GetU64(16)) {
        do {
        ctx->SetS32(3, ctx->GetS32(3) + -8);
        ctx->SetS32(2, ctx->GetS32(2) + -8);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 0);
        } while (ctx->GetU64(2) != ctx->GetU64(16));
        }
        // Writes the value into the freed slot at the position, using the source chosen earlier.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 0);
        // The end word advances by 8 bytes only after the shift; the capacity word is unchanged.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, ctx->GetS32(2) + 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        } else {
        // New capacity in elements is twice the count, or 1 when empty: begin 0x2000 and end
        // 0x2020 give 4 elements and a request of 8 elements, 64 bytes.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        ctx->SetS32(4, 1);
        ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
        if (ctx->GetU64(2) != 0) {
        ctx->SetU64(4, ctx->GetU64(3));
        }
        ctx->SetS32(5, 5242880);
        // The byte size goes to sub_003C0748 in register 4; its result becomes the new begin in
        // register 19, and register 20 keeps the byte size for the capacity end. A zero request
        // skips the call and sets both to zero.
        if (ctx->GetU64(4) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)ctx->GetU32(4) << 3);
        ctx->SetS32(8, 5242880);
        ctx->SetS32(5, ctx->GetS32(5) + 18544);
        ctx->SetS32(8, ctx->GetS32(8) + 18552);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(9, 209);
        ctx->SetU64(31, 0x0044e074);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003C0748(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        } else {
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Copies the elements before the position into the new buffer; register 2 ends at the slot
        // for the inserted value.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        if (ctx->GetU64(3) != ctx->GetU64(16)) {
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        do {
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 0);
        ctx->SetS32(3, ctx->GetS32(3) + 8);
        ctx->SetS32(2, ctx->GetS32(2) + 8);
        } while (ctx->GetU64(3) != ctx->GetU64(4));
        }
        // The value is read from its original address because the old buffer is not yet released;
        // the remaining old elements follow it.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, ctx->GetS32(2) + 8);
        if (ctx->GetU64(5) != ctx->GetU64(3)) {
        do {
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 0);
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        ctx->SetS32(2, ctx->GetS32(2) + 8);
        } while (ctx->GetU64(5) != ctx->GetU64(3));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(3, ctx->GetS32(3) + 8);
        while (true) {
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(3, ctx->GetS32(3) + 8);
        }
        }
        // Capacity end is new begin plus byte size. sub_003C0540 receives the old begin only when
        // it is non-null, and the sum is recomputed after that call so the stored value does not
        // depend on what the call leaves in register 2.
        ctx->SetS32(2, (int)ctx->GetU32(19) + (int)ctx->GetU32(20));
        if (ctx->GetU64(4) != ctx->GetU64(0)) {
        ctx->SetU64(31, 0x0044e138); sub_003C0540(ctx, ram);
        ctx->SetS32(2, (int)ctx->GetU32(19) + (int)ctx->GetU32(20));
        }
        // The record is written only after all copying: end, then capacity end, then begin.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(19));
        }
        // Both branches meet here to restore saved registers and the return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 4 points to a record with a buffer pointer at +0, an element count at +4 and a
    /// capacity count at +8; register 5 is the new count and register 6 an optional capacity.
    /// </summary>
    public static unsafe void sub_0044E168(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0044E168, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        // Comparisons against the old count in register 19 are signed.
        ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(19)) ? 1 : 0));
        // The target capacity in register 21 is register 6 when non-zero, else the new count:
        // count 5 with capacity 0 gives 5, with capacity 16 gives 16.
        if (ctx->GetU64(6) != 0) {
        ctx->SetU64(21, ctx->GetU64(6));
        }
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(3, ctx->GetS32(19) - ctx->GetS32(18));
        ctx->SetS32(2, -1);
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        while (true) {
        if (ctx->GetU64(3) == ctx->GetU64(2)) break;
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        }
        }
        // A zero target arises only from a new count of 0 with no capacity, so the buffer goes to
        // sub_00412CE0 and all three words are cleared; register 22 is then false for any
        // non-negative old count, so no zeroing follows.
        if (ctx->GetU64(21) == ctx->GetU64(0)) {
        ctx->SetS32(4, 5832704);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        ctx->SetS32(4, ctx->GetS32(4) + 384);
        ctx->SetU64(31, 0x0044e1ec);
        ctx->SetU64(22, (ulong)((ctx->GetS64(19) < ctx->GetS64(18)) ? 1 : 0));
        sub_00412CE0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
        } else {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(5, (int)ctx->GetU32(21) << 3);
        // A stored capacity equal to the target needs no reallocation; only the count word is
        // rewritten.
        if (ctx->GetU64(2) == ctx->GetU64(21)) {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(18));
        ctx->SetU64(22, (ulong)((ctx->GetS64(19) < ctx->GetS64(18)) ? 1 : 0));
        } else {
        // The shift pair zero-extends the byte size (target times 8) from 32 bits before it goes
        // to sub_00412C50 with 8 in register 6; a zero result leaves the record unchanged.
        ctx->SetS32(16, 5832704);
        ctx->SetU64(5, ctx->GetU64(5) << 32);
        ctx->SetS32(4, ctx->GetS32(16) + 384);
        ctx->SetU64(5, ctx->GetU64(5) >> 32);
        ctx->SetU64(31, 0x0044e228);
        ctx->SetS32(6, 8);
        sub_00412C50(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(22, (ulong)((ctx->GetS64(19) < ctx->GetS64(18)) ? 1 : 0));
        if (ctx->GetU64(20) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        // With an existing buffer the kept count is the smaller of old and new counts (old 3, new
        // 5 keeps 3; old 7, new 4 keeps 4); those new slots are zeroed, then filled from the old
        // entries.
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(18)) ? 1 : 0));
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
        if (ctx->GetU64(2) == 0) {
        ctx->SetU64(6, ctx->GetU64(18));
        }
        // Counters start at kept minus 1 and stop at -1, so each loop runs kept times: kept 2 runs
        // with 1 and 0.
        ctx->SetS32(3, (int)ctx->GetU32(6) + -1);
        if (ctx->GetU64(6) != ctx->GetU64(0)) {
        ctx->SetS32(7, -1);
        do {
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(0));
        } while (ctx->GetU64(3) != ctx->GetU64(7));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        ctx->SetS32(2, (int)ctx->GetU32(6) + -1);
        if (ctx->GetU64(6) != ctx->GetU64(0)) {
        ctx->SetS32(6, -1);
        do {
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(5) + 0);
        ctx->SetS32(3, ctx->GetS32(3) + 8);
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        } while (ctx->GetU64(2) != ctx->GetU64(6));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, -1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        bool more;
        do {
        more = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        } while (more);
        ctx->SetU64(31, 0x0044e2e0);
        // The old buffer in register 5 goes to sub_00412CE0 with the same register-4 value used
        // for the allocation.
        ctx->SetS32(4, ctx->GetS32(16) + 384);
        sub_00412CE0(ctx, ram);
        }
        // The record takes the new buffer, the target capacity and the new count.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(18));
        }
        }
        }
        // When the count grew, indices from the old count to new count minus 1 are zeroed in the
        // buffer now at +0: old 2 and new 5 zero indices 2, 3 and 4.
        if (ctx->GetU64(22) != ctx->GetU64(0)) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        ctx->SetS32(5, (int)ctx->GetU32(18) - (int)ctx->GetU32(19));
        ctx->SetS32(3, (int)ctx->GetU32(19) << 3);
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(2, -1);
        ctx->SetS32(3, ctx->GetS32(3) + (int)ctx->GetU32(4));
        if (ctx->GetU64(5) != ctx->GetU64(2)) {
        ctx->SetS32(4, -1);
        do {
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(3) + 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(0));
        } while (ctx->GetU64(5) != ctx->GetU64(4));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        } else {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // Pops the 128-byte frame and returns through the dispatcher to the reloaded return
        // address.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
