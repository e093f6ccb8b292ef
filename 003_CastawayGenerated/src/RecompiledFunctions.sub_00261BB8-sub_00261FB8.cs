/*
 * Each function here works on guest CPU state: arguments come in registers 4 to 8, the result goes
 * back in register 2, and the stack pointer (register 29) and return address (register 31) are
 * handled by hand around the RuntimeDispatcher.CheckEntry and OnReturn calls. Most of the work
 * rests on sub_00261F98, which follows an object's first word to a block and reads that block's
 * word at offset 4. The callers treat that word as an element count, and the block's first word as
 * a pointer to 2-byte elements. Built on this are a clamped range hand-off (sub_00261BB8), an
 * element-pointer fetch with a fixed fallback (sub_00261C50), a 16-bit search (sub_00261CA8) and
 * two range comparisons (sub_00261DA0, sub_00261EB8). sub_00261FB8 converts a pointer into
 * temporary storage before handing it on.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments: register 4 is the object, 5 an offset, 6 a requested length and 7 a second
    /// pointer. The length is clamped to count minus offset, sub_0025E520 is called, and the object
    /// is returned. Example: with count 10, offset 3 and request 20, 7 &lt; 20, so the length
    /// becomes 7. With a request of 5, 7 &lt; 5 is false and the length stays 5.
    /// </summary>
    public static unsafe void sub_00261BB8(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the whole body, including frame setup and OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x00261BB8u, ctx, ram)) return;
        // Sets up an 80-byte frame. Registers 16 to 19 are saved as full 128-bit values at offsets
        // 0x10 to 0x40 and the return address at offset 0. The epilogue reads each one back from
        // the same slot.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000010)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000040)), ctx->GetVec(16));
        // The arguments are copied into registers 16 to 19 because registers 2 to 7 are
        // overwritten by the calls below.
        ctx->SetU64(19, unchecked(ctx->GetU64(4) + 0));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000030)), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(7) + 0));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000020)), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + 0));
        Ps2Memory.Write64(ctx, ram, (uint)(((int)ctx->GetU32(29)) + 0), ctx->GetU64(31));
        // Before each call, register 31 is loaded with the guest address that follows the call,
        // and the callee's OnReturn receives it. The copy saved at offset 0 brings back this
        // function's own return address at the end.
        ctx->SetU64(31, 0x00261BE4);
        ctx->SetU64(18, unchecked(ctx->GetU64(6) + 0));
        sub_00261F98(ctx, ram);
        // Register 2 holds the count returned by sub_00261F98. Subtracting the offset gives the
        // elements that remain, which are then compared unsigned against the request.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(17)));
        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(18) ? 1UL : 0UL);
        // The count is read again here because register 2 now holds only the comparison flag.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x00261BFC);
            ctx->SetU64(4, unchecked(ctx->GetU64(19) + 0));
            sub_00261F98(ctx, ram);
            ctx->SetS32(18, unchecked(ctx->GetS32(2) - ctx->GetS32(17)));
        }

        // The pointer is tested before register 2 is cleared. A zero pointer therefore passes 0 as
        // the fifth argument without calling sub_003DFC40.
        var skipLabel = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + 0));
        if (!skipLabel)
        {
            ctx->SetU64(31, 0x00261C10);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + 0));
            sub_003DFC40(ctx, ram);
        }

        // sub_0025E520 gets the object in register 4, the clamped length in 5, the offset in 6,
        // the pointer in 7 and the sub_003DFC40 value (or 0) in 8.
        ctx->SetU64(5, unchecked(ctx->GetU64(18) + 0));

        ctx->SetU64(6, unchecked(ctx->GetU64(17) + 0));
        ctx->SetU64(7, unchecked(ctx->GetU64(16) + 0));
        ctx->SetU64(8, unchecked(ctx->GetU64(2) + 0));

        ctx->SetU64(31, 0x00261C30);
        ctx->SetU64(4, unchecked(ctx->GetU64(19) + 0));
        sub_0025E520(ctx, ram);
        // The object pointer is returned whatever sub_0025E520 left in register 2.
        ctx->SetU64(2, unchecked(ctx->GetU64(19) + 0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000040))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000030))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000020))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000010))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000000))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Returns the first word of the object's block when the count is nonzero and that word is
    /// nonzero. Otherwise it returns the fixed address 0x004C0000 − 9536 = 0x004BDAC0.
    /// </summary>
    public static unsafe void sub_00261C50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00261C50u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000010)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(((int)ctx->GetU32(29)) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x00261C64);
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + 0));
        sub_00261F98(ctx, ram);
        // The count is tested before register 2 is zeroed, so a zero count never reads the block.
        var skipLabel = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + 0));
        if (!skipLabel)
        {
            // This is a two-step load: the object's first word gives the block, and the block's
            // first word is the element pointer.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((((int)ctx->GetU32(16)) + (int)(0x00000000)))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((((int)ctx->GetU32(2)) + (int)(0x00000000)))));
        }

        // Restoring register 16 between the test and the branch leaves register 2 untouched.
        var skipLabel2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000010))));
        if (skipLabel2)
        {
            // The fallback is used both for a zero count and for a nonzero count whose element
            // pointer is 0.
            ctx->SetS32(2, 0x004C0000);
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -9536));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000000))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Searches the object's 2-byte elements, starting at the index in register 6, for the low 16
    /// bits of register 5. It returns the first matching index, or a value with the low 32 bits all
    /// set if there is no match. Example: with elements [5,7,9], searching 9 from 0 gives 2.
    /// Searching 4 runs the index up to 3 and returns the all-ones value.
    /// </summary>
    public static unsafe void sub_00261CA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00261CA8u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000030)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000020)), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(6) + 0));
        Ps2Memory.Write64(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000010)), ctx->GetU64(31));
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + 0));
        // Only the low 16 bits of the key are stored at offset 0, and each iteration reloads them
        // zero-extended, so 16-bit values are compared.
        Ps2Memory.Write16(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000000)), (ushort)(ctx->GetU32(5)));
        while (true)
        {
            ctx->SetU64(31, 0x00261CD0);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + 0));
            sub_00261F98(ctx, ram);
            // The loop stops, before any element is read, once the index is no longer below the
            // count (unsigned). A start at or past the count, or an empty object, therefore reads
            // no elements.
            ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(2) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetU64(31, 0x00261CE4);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + 0));
            sub_00261F98(ctx, ram);
            var skipLabel = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, unchecked(ctx->GetU64(0) + 0));
            if (!skipLabel)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((((int)ctx->GetU32(17)) + (int)(0x00000000)))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((((int)ctx->GetU32(2)) + (int)(0x00000000)))));
            }

            // The element address is the base plus index × 2. For example, index 2 with base
            // 0x1000 reads 0x1004.
            ctx->SetS32(2, (int)(ctx->GetU32(16)) << 1);
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (uint)((((int)ctx->GetU32(29)) + (int)(0x00000000)))));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)((((int)ctx->GetU32(2)) + (int)(0x00000000)))));
            // On a match the loop ends with register 16 holding the matching index.
            if (ctx->GetU64(3) == ctx->GetU64(4)) break;
            ctx->SetS32(16, unchecked(ctx->GetS32(16) + 1));
        }

        ctx->SetU64(31, 0x00261D14);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + 0));
        sub_00261F98(ctx, ram);
        // Together with the OR below, this leaves the low 32 bits of register 3 all set, which is
        // the not-found result.
        ctx->SetS32(3, unchecked((int)(0xFFFF0000u)));
        // The bound is checked again here. A match leaves the index below the count, so the index
        // is returned. Running off the end leaves the index equal to the count, so the all-ones
        // value is kept.
        ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(2) ? 1UL : 0UL);
        ctx->SetU64(3, ctx->GetU64(3) | 0x0000FFFF);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000020))));
        if (ctx->GetU64(2) != 0)
        {
            ctx->SetU64(3, unchecked(ctx->GetU64(16) + 0));
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000010))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000030))));
        // The result is carried in register 3 while the saved registers are reloaded, then moved
        // to register 2.
        ctx->SetU64(2, unchecked(ctx->GetU64(3) + 0));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Arguments: register 4 is object A, 5 is object B, 6 a start index and 7 a requested length.
    /// A's elements from the start are compared with B's by sub_0047C2F0 over the shorter length in
    /// bytes, and a nonzero result is returned as is. A zero result returns (countA − start) −
    /// countB. If A is empty, it returns minus B's first element, or 0 when B is empty.
    /// </summary>
    public static unsafe void sub_00261DA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00261DA0u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000050)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000040)), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + 0));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000030)), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + 0));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000010)), ctx->GetVec(20));
        ctx->SetU64(18, unchecked(ctx->GetU64(7) + 0));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000020)), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)(((int)ctx->GetU32(29)) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x00261DD0);
        ctx->SetU64(20, unchecked(ctx->GetU64(6) + 0));
        sub_00261F98(ctx, ram);
        // This is the same clamp as sub_00261BB8: register 19 becomes the smaller of the request
        // and countA − start.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(20)));
        ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(18) ? 1UL : 0UL);
        var skipLabel = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(19, unchecked(ctx->GetU64(18) + 0));
        if (!skipLabel)
        {
            ctx->SetU64(31, 0x00261DE8);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + 0));
            sub_00261F98(ctx, ram);
            ctx->SetS32(19, unchecked(ctx->GetS32(2) - ctx->GetS32(20)));
        }

        ctx->SetU64(31, 0x00261DF4);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + 0));
        sub_00261F98(ctx, ram);
        var skipLabel2 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 18 defaults to 0 and takes B's element pointer only when B's count is nonzero.
        ctx->SetU64(18, unchecked(ctx->GetU64(0) + 0));
        if (!skipLabel2)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((((int)ctx->GetU32(17)) + (int)(0x00000000)))));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((((int)ctx->GetU32(2)) + (int)(0x00000000)))));
        }

        ctx->SetU64(31, 0x00261E0C);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + 0));
        sub_00261F98(ctx, ram);
        // Register 17 now holds A's clamped length and register 19 holds B's count. Neither B
        // pointer is read after this.
        ctx->SetU64(17, unchecked(ctx->GetU64(19) + 0));
        ctx->SetU64(19, unchecked(ctx->GetU64(2) + 0));
        ctx->SetU64(31, 0x00261E1C);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + 0));
        sub_00261F98(ctx, ram);
        // The compare length becomes the smaller of A's clamped length and B's count. Example:
        // countA 5, start 1, request 10 gives 4, and countB 3 then gives 3 elements, or 6 bytes.
        ctx->SetU64(3, ctx->GetU64(19) < ctx->GetU64(17) ? 1UL : 0UL);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + 0));
        // Registers 4 and 31 are set before the conditional, and only the call below uses them.
        ctx->SetU64(31, 0x00261E2C);
        if (ctx->GetU64(3) != 0)
        {
            ctx->SetU64(17, unchecked(ctx->GetU64(19) + 0));
        }

        sub_00261F98(ctx, ram);
        // An empty A skips the comparison call entirely.
        var skipLabel3 = ctx->GetU64(2) == ctx->GetU64(0);
        if (skipLabel3)
        {
            // Uses B's element pointer fetched earlier. The result is 0 minus B's zero-extended
            // first element.
            var skipLabel4 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + 0));
            if (!skipLabel4)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)((((int)ctx->GetU32(18)) + (int)(0x00000000)))));
                ctx->SetS32(2, unchecked(ctx->GetS32(0) - ctx->GetS32(2)));
            }
        }
        else
        {
            ctx->SetU64(31, 0x00261E50);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + 0));
            sub_00261F98(ctx, ram);
            var skipLabel5 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + 0));
            if (!skipLabel5)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((((int)ctx->GetU32(16)) + (int)(0x00000000)))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((((int)ctx->GetU32(2)) + (int)(0x00000000)))));
            }

            // sub_0047C2F0 gets A's elements plus start × 2 in register 4, B's elements in 5 and
            // the byte count (length × 2) in 6.
            ctx->SetS32(4, (int)(ctx->GetU32(20)) << 1);
            ctx->SetU64(5, unchecked(ctx->GetU64(18) + 0));
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(2)));
            ctx->SetU64(31, 0x00261E74);
            ctx->SetS32(6, (int)(ctx->GetU32(17)) << 1);
            sub_0047C2F0(ctx, ram);
            // Only a zero result is replaced. In the example above, 5 − 1 − 3 = 1.
            var skipLabel6 = ctx->GetU64(2) == ctx->GetU64(0);
            if (skipLabel6)
            {
                ctx->SetU64(31, 0x00261E84);
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + 0));
                sub_00261F98(ctx, ram);
                ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(20)));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(19)));
            }
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000050))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000040))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000030))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000020))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000010))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000000))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// This second entry adds 96, which cancels the −96 at the start of sub_00261EB8, so that
    /// function builds its frame at the stack pointer this entry received.
    /// </summary>
    public static unsafe void sub_00261EB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00261EB0u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
        sub_00261EB8(ctx, ram);  // fallthrough
    }

    /// <summary>
    /// Works like sub_00261DA0, but the second operand is a raw pointer in register 5. Its element
    /// count is what sub_003DFC40 returns for it, or 0 when the pointer is 0. The start index is in
    /// register 6, and there is no separate requested length.
    /// </summary>
    public static unsafe void sub_00261EB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00261EB8u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000030)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000040)), ctx->GetVec(17));
        ctx->SetU64(18, unchecked(ctx->GetU64(4) + 0));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000010)), ctx->GetVec(20));
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + 0));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000050)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000020)), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)(((int)ctx->GetU32(29)) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x00261EE4);
        ctx->SetU64(20, unchecked(ctx->GetU64(6) + 0));
        sub_00261F98(ctx, ram);
        var skipLabel = ctx->GetU64(17) == ctx->GetU64(0);
        // Register 16 becomes countA − start, the most elements available from the start index.
        ctx->SetS32(16, unchecked(ctx->GetS32(2) - ctx->GetS32(20)));
        if (!skipLabel)
        {
            ctx->SetU64(31, 0x00261EF4);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + 0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(19, unchecked(ctx->GetU64(2) + 0));
        }
        else
        {
            ctx->SetU64(19, unchecked(ctx->GetU64(0) + 0));
        }

        ctx->SetU64(31, 0x00261F08);
        ctx->SetU64(4, unchecked(ctx->GetU64(18) + 0));
        sub_00261F98(ctx, ram);
        // The compare length is clamped to the smaller of countA − start and the pointer's count.
        ctx->SetU64(3, ctx->GetU64(19) < ctx->GetU64(16) ? 1UL : 0UL);
        ctx->SetU64(4, unchecked(ctx->GetU64(18) + 0));
        ctx->SetU64(31, 0x00261F18);
        if (ctx->GetU64(3) != 0)
        {
            ctx->SetU64(16, unchecked(ctx->GetU64(19) + 0));
        }

        sub_00261F98(ctx, ram);
        var skipLabel2 = ctx->GetU64(2) == ctx->GetU64(0);
        if (skipLabel2)
        {
            var skipLabel3 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + 0));
            if (!skipLabel3)
            {
                // A is empty here, so the result is minus the first 2-byte value at the pointer,
                // or 0 when the pointer is 0.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)((((int)ctx->GetU32(17)) + (int)(0x00000000)))));
                ctx->SetS32(2, unchecked(ctx->GetS32(0) - ctx->GetS32(2)));
            }
        }
        else
        {
            ctx->SetU64(31, 0x00261F3C);
            ctx->SetU64(4, unchecked(ctx->GetU64(18) + 0));
            sub_00261F98(ctx, ram);
            var skipLabel4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + 0));
            if (!skipLabel4)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((((int)ctx->GetU32(18)) + (int)(0x00000000)))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((((int)ctx->GetU32(2)) + (int)(0x00000000)))));
            }

            ctx->SetS32(4, (int)(ctx->GetU32(20)) << 1);
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + 0));
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(2)));
            ctx->SetU64(31, 0x00261F60);
            // The byte count is twice the clamped element count, so register 16 is free to be
            // restored right after this point.
            ctx->SetS32(6, (int)(ctx->GetU32(16)) << 1);
            sub_0047C2F0(ctx, ram);
            // Register 16 is reloaded here once its last use has passed. The epilogue reads the
            // same slot again.
            var skipLabel5 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000050))));
            if (!skipLabel5)
            {
                ctx->SetU64(31, 0x00261F70);
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + 0));
                sub_00261F98(ctx, ram);
                // Example: countA 6, start 2 and a pointer count of 3 give 6 − 2 − 3 = 1.
                ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(20)));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(19)));
            }
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000050))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000040))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000030))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000020))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000010))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000000))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// A leaf with no frame. Register 3 gets the word at the address in register 4, and register 2
    /// gets the word 4 bytes past that. Callers cannot rely on register 3 surviving this call.
    /// </summary>
    public static unsafe void sub_00261F98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00261F98u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((((int)ctx->GetU32(4)) + (int)(0x00000000)))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((((int)ctx->GetU32(3)) + (int)(0x00000004)))));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Same two-step load as sub_00261F98, but it reads the word at offset 8 of the block instead
    /// of offset 4.
    /// </summary>
    public static unsafe void sub_00261FA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00261FA8u, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((((int)ctx->GetU32(4)) + (int)(0x00000000)))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((((int)ctx->GetU32(3)) + (int)(0x00000008)))));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }

    /// <summary>
    /// Takes an object in register 4 and a pointer in register 5, using 0x004C0000 − 9552 =
    /// 0x004BDAB0 when the pointer is 0. It requests storage for the sub_0047CA6C result plus one
    /// 2-byte elements, fills it with sub_003DFF48 and passes it to sub_0025E1A0. It then hands the
    /// storage to sub_003C0540 and returns the object.
    /// </summary>
    public static unsafe void sub_00261FB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00261FB8u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000030)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000010)), ctx->GetVec(19));
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + 0));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000040)), ctx->GetVec(16));
        ctx->SetU64(19, unchecked(ctx->GetU64(4) + 0));
        Ps2Memory.Write128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000020)), ctx->GetVec(18));
        // Register 2 is preset to the pointer, so a nonzero pointer passes through and only a zero
        // one is replaced.
        ctx->SetU64(2, unchecked(ctx->GetU64(17) + 0));
        var skipLabel = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)(((int)ctx->GetU32(29)) + 0), ctx->GetU64(31));
        if (skipLabel)
        {
            ctx->SetS32(2, 0x004C0000);
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -9552));
        }

        ctx->SetU64(17, unchecked(ctx->GetU64(2) + 0));
        ctx->SetU64(31, 0x00261FF4);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + 0));
        sub_0047CA6C(ctx, ram);
        // Example: if sub_0047CA6C returns 4, the element count is 5, and sub_003C0418 is asked
        // for 10 bytes.
        ctx->SetS32(16, unchecked(ctx->GetS32(2) + 1));
        ctx->SetU64(31, 0x00262000);
        ctx->SetS32(4, (int)(ctx->GetU32(16)) << 1);
        sub_003C0418(ctx, ram);
        ctx->SetU64(18, unchecked(ctx->GetU64(2) + 0));
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + 0));
        ctx->SetU64(6, unchecked(ctx->GetU64(16) + 0));
        ctx->SetU64(31, 0x00262014);
        ctx->SetU64(5, unchecked(ctx->GetU64(18) + 0));
        // sub_003DFF48 gets the source pointer in register 4, the storage in 5 and the element
        // count in 6.
        sub_003DFF48(ctx, ram);
        // If sub_003C0418 returned 0, sub_0025E1A0 receives a count of 0 and the sub_003C0540 call
        // is skipped.
        var skipLabel2 = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + 0));
        if (!skipLabel2)
        {
            ctx->SetU64(31, 0x00262024);
            ctx->SetU64(4, unchecked(ctx->GetU64(18) + 0));
            sub_003DFC40(ctx, ram);
        }

        ctx->SetU64(6, unchecked(ctx->GetU64(2) + 0));
        ctx->SetU64(4, unchecked(ctx->GetU64(19) + 0));
        ctx->SetU64(31, 0x0026203C);
        ctx->SetU64(5, unchecked(ctx->GetU64(18) + 0));
        sub_0025E1A0(ctx, ram);
        var skipLabel3 = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(2, unchecked(ctx->GetU64(19) + 0));
        if (!skipLabel3)
        {
            // sub_003C0540 runs only after sub_0025E1A0 has finished with the storage.
            ctx->SetU64(31, 0x0026204C);
            ctx->SetU64(4, unchecked(ctx->GetU64(18) + 0));
            sub_003C0540(ctx, ram);
            ctx->SetU64(2, unchecked(ctx->GetU64(19) + 0));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000040))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000030))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000020))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000010))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(((int)ctx->GetU32(29)) + (int)(0x00000000))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }
}
