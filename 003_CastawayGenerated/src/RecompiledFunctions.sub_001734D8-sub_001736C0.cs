/*
 * Two functions that each manage a growable array in guest RAM, using registers in CpuContext and
 * memory accessed through Ps2Memory. The array is described by a three-word header at the address
 * in register 4: start at +0, end at +4, and end of capacity at +8. sub_001734D8 inserts one
 * 8-byte element at a position, doubling the capacity when the array is full. sub_001736C0 makes
 * sure there is room for at least the count in register 5 of 128-byte elements. Both get a new
 * buffer from sub_003C0748, hand a non-zero old start to sub_003C0540, and rewrite all three
 * header words only after the contents have been moved.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Auto-generated static recompiled functions.
    /// Each function operates on CpuContext + byte* ram.
    /// Load/store goes through Ps2Memory.
    /// </summary>
    public static partial class RecompiledFunctions
    {
/// <summary>Recompiled from sub_001734D8.</summary>
public static unsafe void sub_001734D8(CpuContext* ctx, byte* ram)
{
    // When RuntimeDispatcher.CheckEntry returns true the whole body is skipped, so no frame is
    // pushed and no registers change here.
    if (RuntimeDispatcher.CheckEntry(1520856u, ctx, ram)) return;

    // Register 29 serves as the stack pointer. A 96-byte frame holds the 128-bit values of
    // registers 16–20 at offsets 80 down to 16 and register 31 at offset 0, and the exit path
    // reloads the same slots.
    ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
    Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 80u)), ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64u)), ctx->GetVec(17));
    // Adding register 0 acts as a plain copy. Register 16 takes the insert position (register 5),
    // register 17 the header address (register 4), and register 18 the address of the value to
    // insert (register 6).
    ctx->SetU64(16, (ulong)((ctx->GetU64(5) + ctx->GetU64(0))));
    Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48u)), ctx->GetVec(18));
    ctx->SetU64(17, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
    Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(20));
    Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u)), ctx->GetU64(31));
    // The current end and the capacity end are read here. If they are equal the array is full, and
    // the else branch reallocates.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u))));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 8u))));
    bool loc_1734F4 = ctx->GetU64(3) == ctx->GetU64(2);
    ctx->SetU64(18, (ulong)((ctx->GetU64(6) + ctx->GetU64(0))));
    if (!loc_1734F4)
    {
        // This catches a value that sits inside the array at or after the position, because the
        // shift below moves it up one slot. Example: position 0x100, end 0x118, value at 0x108:
        // the value is later read from 0x110.
        ctx->SetU64(2, ((ctx->GetU64(18) < ctx->GetU64(16)) ? 1UL : 0UL));
        bool loc_173520 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
        if (!loc_173520)
        {
            ctx->SetU64(2, ((ctx->GetU64(18) < ctx->GetU64(3)) ? 1UL : 0UL));
            ctx->SetS32(4, (int)(ctx->GetS32(18) + 8));
            if (ctx->GetU64(2) == 0)
            {
            ctx->SetU64(4, (ulong)((ctx->GetU64(18) + ctx->GetU64(0))));
            }
        }
        // The left/right load pair reads the 8 bytes just below the end, and the store pair writes
        // them at the end, so the last element is duplicated one slot higher. The pairs do not
        // require 8-byte alignment.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(3) + 4294967295u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(3) + 4294967288u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(3) + 7u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(3) + 0u)));
        // Register 3 becomes the old end and register 2 becomes end minus 8. If that already
        // equals the position, there are no further elements to move.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u))));
        ctx->SetU64(3, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -8));
        if (!(ctx->GetU64(2) == ctx->GetU64(16)))
        {
        // Each element is copied up one slot, working backwards from the top, until the source
        // pointer reaches the position. Going top-down keeps every element from being overwritten
        // before it is copied.
        do
        {
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -8));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -8));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ((uint)(ctx->GetU32(2) + 7u)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ((uint)(ctx->GetU32(2) + 0u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ((uint)(ctx->GetU32(3) + 7u)));
            bool __tmp_0 = !(ctx->GetU64(2) == ctx->GetU64(16));
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ((uint)(ctx->GetU32(3) + 0u)));
            if(!(__tmp_0)) break;
        }
        while (true);

        }
        // The value, read through the possibly adjusted pointer in register 4, fills the freed
        // slot at the position.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ((uint)(ctx->GetU32(4) + 7u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ((uint)(ctx->GetU32(4) + 0u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ((uint)(ctx->GetU32(16) + 7u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ((uint)(ctx->GetU32(16) + 0u)));
        // The stored end grows by exactly one 8-byte element. The capacity and start words stay
        // unchanged on this path.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u))));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 8));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u)), ((uint)(ctx->GetU32(2))));
    }
    else
    {
        // The element count is (end − start) >> 3, and the new capacity in elements is 1 when the
        // array is empty and twice the count otherwise. Example: 24 bytes in use gives 3 elements,
        // so the new capacity is 6, which is 48 bytes.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 0u))));
        ctx->SetS32(4, (int)(1));
        ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(2)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 3));
        ctx->SetS32(3, (int)(((uint)(ctx->GetU32(2))) << 1));
        if (ctx->GetU64(2) != 0)
        {
                ctx->SetU64(4, (ulong)((ctx->GetU64(3) + ctx->GetU64(0))));
        }
        bool loc_1735F4 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(5, (int)(4915200));
        if (!loc_1735F4)
        {
            // The byte count (elements << 3) goes to sub_003C0748 in register 4 along with the
            // fixed arguments in registers 5–9. Register 20 keeps the byte count, and the result
            // in register 2 becomes the new start in register 19.
            ctx->SetS32(2, (int)(((uint)(ctx->GetU32(4))) << 3));
            ctx->SetS32(8, (int)(4915200));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -1984));
            ctx->SetS32(8, (int)(ctx->GetS32(8) + -1976));
            ctx->SetU64(4, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetU64(6, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(7, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetS32(9, (int)(209));
            // Register 31 is loaded before each call, because the callee passes that value to
            // RuntimeDispatcher.OnReturn when it finishes.
            ctx->SetU64(31, 1521100UL);
            ctx->SetU64(20, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
            RecompiledFunctions.sub_003C0748(ctx, ram);
            ctx->SetU64(19, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
        }
        else
        {
            // With no allocation, the new start and size are both zero.
            ctx->SetU64(19, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(20, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        }
        // The elements before the insert position are copied 8 bytes at a time from the old buffer
        // to the new one. Register 2 is left pointing at the slot after them.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 0u))));
        bool loc_1735F4_2 = ctx->GetU64(3) == ctx->GetU64(16);
        ctx->SetU64(2, (ulong)((ctx->GetU64(19) + ctx->GetU64(0))));
        if (!loc_1735F4_2)
        {
            ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
            {
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ((uint)(ctx->GetU32(3) + 7u)));
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ((uint)(ctx->GetU32(3) + 0u)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ((uint)(ctx->GetU32(2) + 7u)));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ((uint)(ctx->GetU32(2) + 0u)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
                bool __tmp_1 = !(ctx->GetU64(3) == ctx->GetU64(4));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 8));
                if(!(__tmp_1)) break;
            }
            while (true);
            }
        }

        // The inserted value is read from its original address. This is safe here because the old
        // buffer is still intact.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ((uint)(ctx->GetU32(18) + 7u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ((uint)(ctx->GetU32(18) + 0u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ((uint)(ctx->GetU32(2) + 7u)));
        ctx->SetU64(5, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ((uint)(ctx->GetU32(2) + 0u)));
        // The elements from the position up to the old end follow the new element. Register 2 ends
        // as the new end.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u))));
        bool loc_173650 = ctx->GetU64(5) == ctx->GetU64(3);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 8));
        if (!loc_173650)
        {
            {
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ((uint)(ctx->GetU32(5) + 7u)));
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ((uint)(ctx->GetU32(5) + 0u)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ((uint)(ctx->GetU32(2) + 7u)));
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ((uint)(ctx->GetU32(2) + 0u)));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));
                bool __tmp_2 = !(ctx->GetU64(5) == ctx->GetU64(3));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 8));
                if(!(__tmp_2)) break;
            }
            while (true);
            }
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 0u))));
        // The new end is kept in register 16 because register 2 is reused below.
        ctx->SetU64(16, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u))));
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL));
        bool loc_1736AC = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, (ulong)((ctx->GetU64(3) + ctx->GetU64(0))));
        if (!loc_1736AC)
        {
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            {
            while (true)
            {
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL));
                if (ctx->GetU64(2) == 0) break;
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            }

            }
        }

        // Register 4 holds the old start. Only a non-zero start is passed to sub_003C0540.
        bool loc_1736AC_2 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(ctx->GetS32(19) + ctx->GetS32(20)));
        if (!loc_1736AC_2)
        {
            ctx->SetU64(31, 1521296UL);
            RecompiledFunctions.sub_003C0540(ctx, ram);
            // Start plus size is recomputed after the call, because the callee may change register
            // 2.
            ctx->SetS32(2, (int)(ctx->GetS32(19) + ctx->GetS32(20)));
        }

        // The header is rewritten only after the data has moved: end at +4, capacity end (start +
        // bytes) at +8, start at +0.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 4u)), ((uint)(ctx->GetU32(16))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 8u)), ((uint)(ctx->GetU32(2))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 0u)), ((uint)(ctx->GetU32(19))));
    }
    // The saved registers and the 96-byte frame are restored before control goes back through
    // RuntimeDispatcher.OnReturn with the restored register 31.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80u))));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64u))));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48u))));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
    ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u))));
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}
        /// <summary>Recompiled from sub_001736C0.</summary>
public static unsafe void sub_001736C0(CpuContext* ctx, byte* ram)
{
    // When CheckEntry returns true nothing below runs and no frame is created.
    if (RuntimeDispatcher.CheckEntry(1521344u, ctx, ram)) return;

    // The 112-byte frame saves registers 16–21 as 128-bit values and register 31 at offset 0.
    // Register 19 keeps the header address for the whole call.
    ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
    Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48u)), ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 96u)), ctx->GetVec(16));
    ctx->SetU64(19, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
    Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 80u)), ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64u)), ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), ctx->GetVec(21));
    Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u)), ctx->GetU64(31));
    // The current capacity in 128-byte elements is (capacity end − start) >> 7, and it is compared
    // unsigned against the request in register 5. Example: start 0x1000, capacity end 0x1200,
    // request 5: 0x200 >> 7 = 4, which is less than 5, so the array grows.
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 0u))));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 8u))));
    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(16)));
    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 7));
    ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(5)) ? 1UL : 0UL));
    // When the capacity already suffices, only register 16 is reloaded here, and the shared exit
    // restores the rest.
    if (ctx->GetU64(2) == ctx->GetU64(0))
    {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 96u))));
    }
    else
    {
        bool loc_1737B4 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 4u))));
        if (!loc_1737B4)
        {
            // The new size in bytes is the request << 7, kept in register 21, and the returned
            // buffer is kept in register 20. A zero request skips the call and leaves both at
            // zero.
            ctx->SetS32(2, (int)(((uint)(ctx->GetU32(5))) << 7));
            ctx->SetS32(8, (int)(4915200));
            ctx->SetS32(5, (int)(4915200));
            ctx->SetS32(8, (int)(ctx->GetS32(8) + -1976));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -1984));
            ctx->SetU64(4, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetU64(6, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(7, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetS32(9, (int)(209));
            ctx->SetU64(31, 1521460UL);
            ctx->SetU64(21, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
            RecompiledFunctions.sub_003C0748(ctx, ram);
            ctx->SetU64(20, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
        }
        else
        {
            ctx->SetU64(20, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(21, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        }
        // Register 18 holds the old end and register 17 the destination cursor. The loop runs only
        // when the array is non-empty.
        ctx->SetU64(18, (ulong)((ctx->GetU64(17) + ctx->GetU64(0))));
        bool loc_1737B4_2 = ctx->GetU64(16) == ctx->GetU64(18);
        ctx->SetU64(17, (ulong)((ctx->GetU64(20) + ctx->GetU64(0))));
        if (!loc_1737B4_2)
        {
            {
            do
            {
                // For each 128-byte element the first word is copied directly. sub_001758F0 then
                // gets the destination+4 and source+4 addresses, computed before the source cursor
                // advances.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 0u))));
                ctx->SetS32(4, (int)(ctx->GetS32(17) + 4));
                ctx->SetS32(5, (int)(ctx->GetS32(16) + 4));
                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 0u)), ((uint)(ctx->GetU32(2))));
                ctx->SetU64(31, 1521512UL);
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 128));
                RecompiledFunctions.sub_001758F0(ctx, ram);
                bool __tmp_3 = !(ctx->GetU64(16) == ctx->GetU64(18));
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 128));
                if(!(__tmp_3)) break;
            }
            while (true);
            }
        }

        // A second pass over the old elements calls sub_00150E60 with register 4 at each element's
        // offset 4 and register 5 set to 2. It stops once the cursor is no longer below the old
        // end.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 0u))));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 4u))));
        ctx->SetU64(2, ((ctx->GetU64(16) < ctx->GetU64(17)) ? 1UL : 0UL));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 0u))));
        }
        else
        {
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 4));
            {
            do
            {
                ctx->SetU64(31, 1521552UL);
                ctx->SetS32(5, (int)(2));
                RecompiledFunctions.sub_00150E60(ctx, ram);
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 128));
                ctx->SetU64(2, ((ctx->GetU64(16) < ctx->GetU64(17)) ? 1UL : 0UL));
                bool __tmp_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 4));
                if(!(__tmp_4)) break;
            }
            while (true);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 0u))));
        }
        // The old start is re-read from the header and passed to sub_003C0540 only when it is
        // non-zero. Either way, the old end is then loaded into register 2.
        bool loc_1738C4 = ctx->GetU64(4) == ctx->GetU64(0);
        if (!loc_1738C4)
        {
            ctx->SetU64(31, 1521588UL);
            RecompiledFunctions.sub_003C0540(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 4u))));
        }

        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 4u))));
        }
        // The old start is read before the header's start word is overwritten. That ordering is
        // why the old size (end − start) can still be computed afterwards.
        ctx->SetS32(3, (int)(ctx->GetS32(20) + ctx->GetS32(21)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 0u))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(19) + 8u)), ((uint)(ctx->GetU32(3))));
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(19) + 0u)), ((uint)(ctx->GetU32(20))));
        // Shifting right then left by 7 rounds the byte size down to a whole number of elements.
        // Example: old size 0x180 gives a new end of new start + 384.
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 7));
        ctx->SetS32(2, (int)(((uint)(ctx->GetU32(2))) << 7));
        ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(19) + 4u)), ((uint)(ctx->GetU32(2))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 96u))));
    }
    // Registers 17–21 and 31 are restored from the frame on both paths, and the stack pointer is
    // moved back by 112 before OnReturn.
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80u))));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64u))));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48u))));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));
    ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u))));
    ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}
    }
}
