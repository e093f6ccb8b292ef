/*
 * Inserts one 8-byte element into an array described by a header of three 32-bit pointers (begin
 * at offset 0, end at 4, capacity end at 8), working on guest MIPS registers: register 4 holds the
 * header address, 5 the insert position and 6 the address of the value. With spare capacity,
 * elements from the position onward move up 8 bytes in place. Otherwise a buffer of twice the
 * element count is obtained from sub_001249B0, the old contents and the value are copied into it,
 * and a non-zero old begin is passed to sub_003C0540. sub_00172DC0 pops a 96-byte frame and
 * continues into sub_00172DC8.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00172BE8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped entirely, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x00172BE8, ctx, ram))
            return;

        // Builds a 96-byte stack frame (register 29). s0–s4 (16–20) are saved as full 128-bit
        // values at offsets 80 down to 16, and ra (31) at 0, so they survive the calls below. The
        // epilogue restores them from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // s0 keeps the header, s1 the position and s2 the value address, because argument
        // registers are reused later.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        // An end pointer equal to the capacity end means the buffer is full, which selects the
        // reallocating branch.
        var branchTarget0 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if (!branchTarget0)
        {
            // If the value lies in [position, end), the shift below moves it up one slot, so the
            // source becomes s2+8. Otherwise the source stays s2. For example, with position
            // 0x1008, end 0x1018 and value at 0x1010, the value is later read from 0x1018.
            ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(17)) ? 1UL : 0UL);
            var branchTarget1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (!branchTarget1)
            {
                ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(3)) ? 1UL : 0UL);
                ctx->SetS32(4, ctx->GetS32(18) + 8);
                if (ctx->GetU64(2) == 0UL)
                {
                    ctx->SetU64(4, ctx->GetU64(18));
                }
            }

            // The ldl/ldr pair at end-1 and end-8 reads the last element as an unaligned 64-bit
            // value. sdl/sdr then writes it into the free slot at end.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -8);
            // Walks backward, copying each element one slot up until the position is reached. With
            // position 0x1008 and end 0x1018, one pass copies 0x1008 to 0x1010. If end-8 equals
            // the position, no pass runs.
            if (!(ctx->GetU64(2) == ctx->GetU64(17)))
            {
                bool loopAgain0;
                do
                {
                    ctx->SetS32(3, ctx->GetS32(3) + -8);
                    ctx->SetS32(2, ctx->GetS32(2) + -8);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7);
                    loopAgain0 = !(ctx->GetU64(2) == ctx->GetU64(17));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                }
                while (loopAgain0);
            }

            // Writes the value through the possibly adjusted source address in register 4 into the
            // freed slot at the position.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17));
            // The size grows by one element only after all copies are done.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(2, ctx->GetS32(2) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
        }
        else
        {
            // Element count is (end - begin) >> 3, and the new capacity is twice that, or 1 when
            // the array is empty. For example, 3 elements give 6 slots, which is 48 bytes.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            if (ctx->GetU64(2) != 0)
            {
                ctx->SetU64(4, ctx->GetU64(3));
            }

            // The count can only be zero here if doubling wrapped in 32 bits. In that case no call
            // is made, and both the buffer and its byte size become 0.
            var branchTarget3 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, 4);
            if (!branchTarget3)
            {
                // Call arguments are header+12, the byte size, 4 and 0. ra is loaded before the
                // call as a jal would. s4 keeps the byte size, and s3 takes the returned address
                // from register 2 as the new buffer.
                ctx->SetS32(2, (int)ctx->GetU32(4) << 3);
                ctx->SetS32(4, ctx->GetS32(16) + 12);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 1518796UL);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001249B0(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            }

            // Copies the prefix [begin, position) into the new buffer, advancing both pointers by
            // 8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            var branchTarget5 = ctx->GetU64(3) == ctx->GetU64(17);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            if (!branchTarget5)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                bool loopAgain1;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    loopAgain1 = !(ctx->GetU64(3) == ctx->GetU64(4));
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                }
                while (loopAgain1);
            }

            // Here the value is read straight from s2. The old buffer is still untouched at this
            // point, so no alias adjustment is needed.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
            // Copies the suffix [position, end) after the inserted value. When the position equals
            // end, nothing is copied.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            var branchTarget6 = ctx->GetU64(5) == ctx->GetU64(3);
            ctx->SetS32(2, ctx->GetS32(2) + 8);
            if (!branchTarget6)
            {
                bool loopAgain2;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                    loopAgain2 = !(ctx->GetU64(5) == ctx->GetU64(3));
                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                }
                while (loopAgain2);
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // s1 now holds the new end pointer, one slot past the last copied element.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
            var branchTarget7 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!branchTarget7)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                while (true)
                {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }

                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                }
            }

            // The capacity end s3+s4 is recomputed after the call, because the call may change
            // register 2.
            var branchTarget8 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
            if (!branchTarget8)
            {
                ctx->SetU64(31, 1518992UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(20));
            }

            // The header is updated only after all copying is done, while the old begin is no
            // longer needed.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(19));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Hands control back through OnReturn with the restored ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00172DC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00172DC0, ctx, ram))
            return;

        // Adds 96 to sp, matching the frame size above, then enters sub_00172DC8 without setting
        // ra.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        sub_00172DC8(ctx, ram);
    }

}
