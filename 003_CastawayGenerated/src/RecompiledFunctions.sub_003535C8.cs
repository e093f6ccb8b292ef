/*
 * Appends an 8-byte record to a 100-slot ring buffer inside the structure whose address arrives in
 * register 4, unless the newest stored record already carries the same two identifying bytes.
 * Register 17 holds the structure pointer, register 16 the newest slot's address (or zero when the
 * count is not positive), and register 18 the result flag. The record is built on the stack after
 * a call to sub_001E3128, then passed with length 8 and a destination slot address to
 * sub_00463750. The word at offset 1072 is a start index and the word at 1076 a count. Register 2
 * returns 1 when a record was written and 0 when it was skipped.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003535C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function returns at once, before the frame is built, so
        // nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x003535C8u, ctx, ram)) return;
        // Reserves an 80-byte frame: registers 16 to 18 are saved as 128-bit values at 64, 48 and
        // 32, the return address at 16, and offsets 0 to 7 hold the record being built.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Register 16 starts at zero, which later code reads as no newest slot being found.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1076u));
        // A count of zero or less skips the repeat check and leaves the flag at 1, so the record
        // is written.
        bool L1 = ctx->GetS64(2) <= 0;
        ctx->SetS32(18, 1);
        if (!L1)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1072u));
            ctx->SetS32(4, 100);
            // The divisor is the constant 100, so this divide-by-zero trap cannot fire; the same
            // holds for the later checks.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 128u));
            // The newest slot is (start + count - 1) mod 100; for start 98 and count 5 this is 102
            // mod 100 = 2.
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            {
            // Mirrors the MIPS signed divide: LO gets the quotient and HI the remainder, with
            // fixed results for a zero divisor and for int.MinValue / -1 instead of a .NET
            // exception.
            int dividend = ctx->GetS32(3);
            int divisor = ctx->GetS32(4);
            if (divisor == 0)
            {
                ctx->LO = (ulong)(dividend < 0 ? 1L : -1L);
                ctx->HI = (ulong)dividend;
            }
            else if (dividend == int.MinValue && divisor == -1)
            {
                ctx->LO = 0xFFFFFFFF80000000UL;
                ctx->HI = 0;
            }
            else
            {
                ctx->LO = (ulong)(dividend / divisor);
                ctx->HI = (ulong)(dividend % divisor);
            }
            }
            // Only the remainder is used; slots are 8 bytes from offset 272, so slot 2 sits at
            // structure + 288.
            ctx->SetU64(2, ctx->HI);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
            ctx->SetS32(2, ctx->GetS32(2) + 272);
            ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 6u));
            // A repeat needs slot byte 6 to equal structure byte 128 and slot byte 7 to equal
            // structure byte 156; the XOR is zero only when the latter pair match.
            if (ctx->GetU64(3) == ctx->GetU64(5))
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 7u));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 156u));
                ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
                if (ctx->GetU64(2) == 0)
                {
                    // A cleared flag makes the function skip the write and return 0.
                    ctx->SetU64(18, ctx->GetU64(0));
                }
            }
        }
        bool L2 = ctx->GetU64(18) == ctx->GetU64(0);
        // Register 2 is the return value, set to the flag here so the skip path returns it.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        if (!L2)
        {
            // The return address is set before each call as a jump-and-link would; the callee gets
            // the frame base as its first argument.
            ctx->SetU64(31, 0x0035364Cu);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E3128(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 120u));
            // The stack record: word at 0 taken from structure offset 120, halfword at 4, bytes at
            // 6 and 7, cleared first and filled below.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4u, (ushort)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 6u, (byte)ctx->GetU32(0));
            bool L3 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 7u, (byte)ctx->GetU32(0));
            // The halfword becomes 1 only when a newest slot exists and its byte 6 matches
            // structure byte 128; a full match was rejected above, so its byte 7 differed.
            if (!L3)
            {
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 6u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 128u));
                if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4u, (ushort)ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4u, (ushort)ctx->GetU32(2));
                }
            }
            else
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4u, (ushort)ctx->GetU32(0));
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 128u));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1076u));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 156u));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 6u, (byte)ctx->GetU32(2));
            // A count below 100 means a free slot remains; otherwise the buffer is full.
            ctx->SetU64(2, (ulong)(ctx->GetS64(7) < 100 ? 1 : 0));
            bool L5 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 7u, (byte)ctx->GetU32(3));
            if (!L5)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1072u));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(6, 8);
                // Destination is structure + 272 + (start + count) * 8, after which the count is
                // incremented.
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(7));
                ctx->SetS32(4, (int)ctx->GetU32(4) << 3);
                ctx->SetS32(4, ctx->GetS32(4) + 272);
                ctx->SetU64(31, 0x003536C0u);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                // Arguments: destination slot in register 4, stack record in register 5, length 8
                // in register 6.
                sub_00463750(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1076u));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1076u, ctx->GetU32(3));
            }
            else
            {
                // Full path: with the count at 100, (start + count) mod 100 equals start, so the
                // start slot is overwritten and the start index advances; for start 99 the slot is
                // 99 and the new start is 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1072u));
                // Register 16 is reused as the divisor; its newest-slot address is no longer
                // needed.
                ctx->SetS32(16, 100);
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                ctx->SetS32(6, 8);
                {
                int dividend = ctx->GetS32(2);
                int divisor = ctx->GetS32(16);
                if (divisor == 0)
                {
                    ctx->LO = (ulong)(dividend < 0 ? 1L : -1L);
                    ctx->HI = (ulong)dividend;
                }
                else if (dividend == int.MinValue && divisor == -1)
                {
                    ctx->LO = 0xFFFFFFFF80000000UL;
                    ctx->HI = 0;
                }
                else
                {
                    ctx->LO = (ulong)(dividend / divisor);
                    ctx->HI = (ulong)(dividend % divisor);
                }
                }
                ctx->SetU64(4, ctx->HI);
                ctx->SetS32(4, (int)ctx->GetU32(4) << 3);
                ctx->SetS32(4, ctx->GetS32(4) + 272);
                ctx->SetU64(31, 0x00353704u);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                sub_00463750(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1072u));
                ctx->SetS32(2, 100);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                {
                int dividend = ctx->GetS32(3);
                int divisor = ctx->GetS32(16);
                if (divisor == 0)
                {
                    ctx->LO = (ulong)(dividend < 0 ? 1L : -1L);
                    ctx->HI = (ulong)dividend;
                }
                else if (dividend == int.MinValue && divisor == -1)
                {
                    ctx->LO = 0xFFFFFFFF80000000UL;
                    ctx->HI = 0;
                }
                else
                {
                    ctx->LO = (ulong)(dividend / divisor);
                    ctx->HI = (ulong)(dividend % divisor);
                }
                }
                ctx->SetU64(2, ctx->HI);
                // The count at 1076 is left unchanged on this path.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1072u, ctx->GetU32(2));
            }
            // Register 18 is still 1 on every path reaching here, so this returns 1.
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        }
        // Restores the saved registers and return address before releasing the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // Control returns to the address in register 31 through the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
